/*
 * Wraps the Windows shell function SHFileOperation to move, copy, delete or rename files. It can
 * be used in two ways. The constructor fills a stored struct that run later passes to the shell.
 * FilesAction instead builds its own struct, runs it at once and reports success. The ok field
 * links the constructor and run.
 */
using System;
using System.Runtime.InteropServices;

namespace FM6000_Listview
{
    public class ThreadCopyDeleteMove
    {
        /// <summary>
        /// Built by the constructor and used only by run.
        /// </summary>
        SHFILEOPSTRUCT fs;
      

        public ThreadCopyDeleteMove(string from, string to, FileOperationType fileop, FileOperationFlags flags)
        {
           try
            {          
            fs = new SHFILEOPSTRUCT();
            fs.wFunc = fileop;
            // The shell reads pFrom as a list ended by a double null, so from may hold several
            // paths separated by a single \0.
            fs.pFrom = from + "\0" + "\0";//Two \0 needed for paths ending with \
            fs.pTo   = to + "\0" + "\0";
            fs.fFlags = flags;
            }
            catch (Exception)
            {
                // Setting ok to false turns run into a no-op.
                ok = false;
              }
        }
        public void run() 
        {
            // The shell's return value and fAnyOperationsAborted are not passed back, unlike
            // FilesAction.
            if(ok)SHFileOperation(ref fs);
        }

       
        /// <summary>
        /// Values match the shell's FO_ codes; the struct marshals this field as a 4-byte unsigned
        /// value.
        /// </summary>
        public enum FileOperationType : uint
        {
            FO_MOVE = 0x0001,
            FO_COPY = 0x0002,
            FO_DELETE = 0x0003,
            FO_RENAME = 0x0004
        }

        /// <summary>
        /// Flags can be combined; for example, FOF_NOCONFIRMATION | FOF_ALLOWUNDO is 0x0050.
        /// </summary>
        [Flags]
        public enum FileOperationFlags : ushort
        {
            FOF_SILENT = 0x0004,
            FOF_NOCONFIRMATION = 0x0010,
            FOF_ALLOWUNDO = 0x0040,
            FOF_SIMPLEPROGRESS = 0x0100,
            FOF_NOERRORUI = 0x0400,
            FOF_WANTNUKEWARNING = 0x4000
        }

        /// <summary>
        /// Field order and packing are read by the native function, so fields must not be
        /// reordered.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            [MarshalAs(UnmanagedType.U4)]
            public FileOperationType wFunc;
            public string pFrom;
            public string pTo;
            public FileOperationFlags fFlags;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern int SHFileOperation(ref SHFILEOPSTRUCT FileOp);

        /// <summary>
        /// Field initializers run before the constructor body, so ok is true before the
        /// constructor's catch can clear it.
        /// </summary>
        bool ok = true;
        /// <summary>
        /// Independent of the stored fs. Returns true only when the shell returns 0 and no
        /// operation was aborted.
        /// </summary>
        public bool FilesAction(string from, string to, FileOperationType fileop, FileOperationFlags flags )
        {
            try
            { 
                SHFILEOPSTRUCT fs = new SHFILEOPSTRUCT();
                fs.wFunc = fileop;
                fs.pFrom = from + "\0" + "\0";//Two \0 needed for paths ending with \
                fs.pTo = to + "\0" + "\0";
                fs.fFlags = flags;
                return SHFileOperation(ref fs) == 0 && !fs.fAnyOperationsAborted;
            }
            catch (Exception)
            {
                return (false);
            }
        } 
    }
}
