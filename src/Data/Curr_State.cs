/*
 * Process-wide static rename options, defaulting to renaming, which the settings text loader
 * overwrites.
 */
using static ExcelEditor.Data.Variables;

namespace ExcelEditor.Data
{
    public class Curr_State
    {
        // variables
        public static IsRenameSrcFile _Is_Rename_SrcFile = IsRenameSrcFile.Yes;
        public static bool _Is_Rename_ReadonlyFile = true; // false: 무시하고진행
    }
}
