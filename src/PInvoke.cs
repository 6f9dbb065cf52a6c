/*
 * Declares Win32 shell, user and kernel entry points, and wraps SHGetFileInfo to get a path's type
 * name and small icon. Both wrappers pass FILE_ATTRIBUTE_DIRECTORY or FILE_ATTRIBUTE_NORMAL,
 * chosen by the directory flag. Together with SHGFI_USEFILEATTRIBUTES, this lets the shell answer
 * from the path text and those attributes instead of reading the file. The hook, popup-menu and
 * ID-list imports are here for callers elsewhere. The helpers keep no state and need no setup.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AttributesEditor {
   internal static class PInvoke {
      private const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;
      private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
      private const uint SHGFI_SMALLICON = 0x1;
      private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
      private const uint SHGFI_ICON = 0x100;
      private const uint SHGFI_TYPENAME = 0x400;

      [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
      static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, Int32 cbSizeFileInfo, uint uFlags);

      [DllImport("user32.dll")]
      static extern int DestroyIcon(IntPtr hIcon);

      [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
      internal static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO sei);

      [DllImport("shell32.dll")]
      public static extern int SHBindToParent(IntPtr pidl, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IShellFolder ppv, out IntPtr ppidlLast);

      [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
      public static extern IntPtr ILCreateFromPath(string pszPath);

      [DllImport("shell32.dll")]
      public static extern IntPtr ILFindLastID(IntPtr pidl);

      [DllImport("user32.dll")]
      public static extern uint TrackPopupMenu(IntPtr hMenu, uint uFlags, int x, int y, int nReserved, IntPtr hWnd, IntPtr prcRect);

      [DllImport("user32.dll")]
      public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int dwThreadId);

      [DllImport("user32.dll")]
      public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

      [DllImport("user32.dll")]
      public static extern bool UnhookWindowsHookEx(IntPtr hhk);

      [DllImport("kernel32.dll")]
      public static extern int GetCurrentThreadId();

      /// <summary>
      /// Returns the shell's type description for the path, or an empty string when SHGetFileInfo
      /// returns zero.
      /// </summary>
      public static string GetFileType(string path, bool fDirectory) {
         SHFILEINFO shinfo = new SHFILEINFO();
         uint fileAttributes = fDirectory ? FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE_NORMAL;
         // A non-zero return means szTypeName was filled. The struct size is passed so the shell
         // knows how much it may write.
         if (IntPtr.Zero != SHGetFileInfo(path, fileAttributes, ref shinfo, Marshal.SizeOf(shinfo), SHGFI_TYPENAME | SHGFI_USEFILEATTRIBUTES)) {
            return shinfo.szTypeName;
         }
         return String.Empty;           
      }

      /// <summary>
      /// Returns a small icon for the path, or the stock WinLogo icon when the shell call returns
      /// zero.
      /// </summary>
      public static Icon GetIconFromPath(string path, bool fDirectory) {
         SHFILEINFO shinfo = new SHFILEINFO();
         Icon oIcon;

         uint fileAttributes = fDirectory ? FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE_NORMAL;
         uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | SHGFI_SMALLICON;

         if((path.Length == 0) & fDirectory) { // Directory icon for an empty path //
            // With no attributes and without SHGFI_USEFILEATTRIBUTES, the shell looks up the empty
            // path itself rather than using the generic folder icon.
            fileAttributes = 0;
            flags = SHGFI_ICON | SHGFI_SMALLICON;
         }
         // Windows 7 has problems with empty icon handle from drives - otherwise list view field not populated //
         else if(fDirectory && AttributesEditorForm.fIsSeven) {
            flags = SHGFI_ICON | SHGFI_SMALLICON;
         }

         if (IntPtr.Zero != SHGetFileInfo(path, fileAttributes, ref shinfo, Marshal.SizeOf(shinfo), flags)) {
            // An Icon made by FromHandle does not own the handle, so it is cloned before
            // DestroyIcon releases the shell's handle.
            oIcon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
            DestroyIcon(shinfo.hIcon);
         }
         else {
            oIcon = SystemIcons.WinLogo;
         }
         return oIcon;
      }
   }
}
