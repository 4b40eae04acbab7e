/*
 * Shared static storage for four lists of file-info records, each starting empty and shared
 * process-wide.
 */
using System.Collections.Generic;

namespace ExcelEditor.Data
{
    public class FileInfo_List
    {
        // variables
        public static List<ALSADEX_FileInfo> _Ori_ALSADEX_FileInfo_List = new List<ALSADEX_FileInfo>();
        /// <summary>
        /// As static fields, these are reached through the class itself, not through any instance.
        /// </summary>
        public static List<ALSADEX_FileInfo> _ALSADEX_FileInfo_List = new List<ALSADEX_FileInfo>();
        public static List<ALSADEX_FileInfo> _Ori_ALSADEX_FileInfo_List_FromExcel = new List<ALSADEX_FileInfo>();
        public static List<ALSADEX_FileInfo> _ALSADEX_FileInfo_List_FromExcel = new List<ALSADEX_FileInfo>();
    }
}
