/*
 * Holds two descriptions of one file: an origin set (Ori_) and a destination set (Dest_). Each set
 * has the bare name, the extension, the folder, the full path and two timestamps. Every property
 * is a plain get/set over its own field with no checks, so nothing keeps the parts of one set
 * consistent with each other.
 */
using System;

namespace ExcelEditor.Data
{
    public class ALSADEX_FileInfo
    {
        /// <summary>
        /// Assigns nothing, so callers must fill each property after construction.
        /// </summary>
        public ALSADEX_FileInfo()
        {
        }


        /// <summary>
        /// Origin fields. The strings stay null and the DateTime fields stay DateTime.MinValue
        /// until a caller sets them.
        /// </summary>
        private string mOri_Pure_Filename;
        private string mOri_Filename_Extension;
        private string mOri_Path;
        private string mOri_Path_Filename;
        private DateTime mOri_Create_Time;
        private DateTime mOri_LastWrite_Time;

        public string Ori_Pure_Filename
        {
            get { return mOri_Pure_Filename; }
            set { mOri_Pure_Filename = value; }
        }

        public string Ori_Filename_Extension
        {
            get { return mOri_Filename_Extension; }
            set { mOri_Filename_Extension = value; }
        }

        public string Ori_Path
        {
            get { return mOri_Path; }
            set { mOri_Path = value; }
        }

        /// <summary>
        /// The full path is stored on its own and is not built from Ori_Path and Ori_Pure_Filename,
        /// so a caller that changes one part must also set the full path.
        /// </summary>
        public string Ori_Path_Filename
        {
            get { return mOri_Path_Filename; }
            set { mOri_Path_Filename = value; }
        }

        public DateTime Ori_Create_Time
        {
            get { return mOri_Create_Time; }
            set { mOri_Create_Time = value; }
        }

        public DateTime Ori_LastWrite_Time
        {
            get { return mOri_LastWrite_Time; }
            set { mOri_LastWrite_Time = value; }
        }


        /// <summary>
        /// The destination fields mirror the origin ones, but two names differ in form
        /// (Dest_Creation_Time, Dest_LastWriteTime_Time), which matters when pairing origin and
        /// destination values by name.
        /// </summary>
        private string mDest_Pure_Filename;
        private string mDest_Filename_Extension;
        private string mDest_Path;
        private string mDest_Path_Filename;
        private DateTime mDest_Creation_Time;
        private DateTime mDest_LastWriteTime_Time;

        public string Dest_Pure_Filename
        {
            get { return mDest_Pure_Filename; }
            set { mDest_Pure_Filename = value; }
        }

        public string Dest_Filename_Extension
        {
            get { return mDest_Filename_Extension; }
            set { mDest_Filename_Extension = value; }
        }

        public string Dest_Path
        {
            get { return mDest_Path; }
            set { mDest_Path = value; }
        }

        public string Dest_Path_Filename
        {
            get { return mDest_Path_Filename; }
            set { mDest_Path_Filename = value; }
        }

        public DateTime Dest_Creation_Time
        {
            get { return mDest_Creation_Time; }
            set { mDest_Creation_Time = value; }
        }

        public DateTime Dest_LastWriteTime_Time
        {
            get { return mDest_LastWriteTime_Time; }
            set { mDest_LastWriteTime_Time = value; }
        }
    }
}
