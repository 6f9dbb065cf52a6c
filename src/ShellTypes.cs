/*
 * Managed declarations for Windows shell interop: the callback shape for a hook, the structures
 * for file information, ShellExecuteEx launching and context-menu command calls, and the
 * IShellFolder and IContextMenu2 COM interfaces. The structs use sequential layout, so fields must
 * stay in the native order. The interfaces are called by vtable slot, so their members must not be
 * reordered. Every method uses PreserveSig, so callers get raw HRESULTs and must check them
 * themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace AttributesEditor {
   /// <summary>
   /// Signature of a Windows hook procedure. A delegate passed to native code must stay referenced
   /// while the hook is installed, or the garbage collector can collect it.
   /// </summary>
   internal delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

   [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
   internal struct SHFILEINFO {
      public IntPtr hIcon;
      public int iIcon;
      public uint dwAttributes;
      /// <summary>
      /// 260 and 80 are the native fixed buffer lengths. With CharSet.Unicode, these strings are
      /// copied inline as WCHAR arrays, not as pointers.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
      public string szDisplayName;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
      public string szTypeName;
   }

   [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
   internal struct SHELLEXECUTEINFO {
      /// <summary>
      /// The caller sets cbSize to Marshal.SizeOf of this struct before the call, so the callee
      /// knows which layout it received.
      /// </summary>
      public int cbSize;
      public uint fMask;
      public IntPtr hWnd;
      public string lpVerb;
      public string lpFile;
      public string lpParameters;
      public string lpDirectory;
      public int nShow;
      public IntPtr hInstApp;
      public IntPtr lpIDList;
      public string lpClass;
      public IntPtr hkeyClass;
      public uint dwHotKey;
      public IntPtr hIcon;
      public IntPtr hProcess;
   }

   [StructLayout(LayoutKind.Sequential)]
   internal struct CMINVOKECOMMANDINFO {
      public int cbSize;
      public int fMask;
      public IntPtr hwnd;
      /// <summary>
      /// These are pointers rather than strings because lpVerb can carry a numeric command offset
      /// instead of text.
      /// </summary>
      public IntPtr lpVerb;
      public IntPtr lpParameters;
      public IntPtr lpDirectory;
      public int nShow;
      public int dwHotKey;
      public IntPtr hIcon;
   }

   [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214E6-0000-0000-C000-000000000046")]
   internal interface IShellFolder {
      [PreserveSig] int ParseDisplayName(IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, ref uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
      [PreserveSig] int EnumObjects(IntPtr hwnd, int grfFlags, out IntPtr ppenumIDList);
      [PreserveSig] int BindToObject(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv);
      [PreserveSig] int BindToStorage(IntPtr pidl, IntPtr pbc, ref Guid riid, out IntPtr ppv);
      [PreserveSig] int CompareIDs(IntPtr lParam, IntPtr pidl1, IntPtr pidl2);
      [PreserveSig] int CreateViewObject(IntPtr hwndOwner, ref Guid riid, out IntPtr ppv);
      [PreserveSig] int GetAttributesOf(int cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, ref uint rgfInOut);
      [PreserveSig] int GetUIObjectOf(IntPtr hwndOwner, int cidl, [MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, ref Guid riid, ref uint rgfReserved, [MarshalAs(UnmanagedType.Interface)] out object ppv);
      [PreserveSig] int GetDisplayNameOf(IntPtr pidl, uint uFlags, IntPtr pName);
      [PreserveSig] int SetNameOf(IntPtr hwnd, IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] string pszName, uint uFlags, out IntPtr ppidlOut);
   }

   [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F4-0000-0000-C000-000000000046")]
   internal interface IContextMenu2 {
      [PreserveSig] int QueryContextMenu(IntPtr hmenu, uint indexMenu, uint idCmdFirst, uint idCmdLast, uint uFlags);
      [PreserveSig] int InvokeCommand(ref CMINVOKECOMMANDINFO pici);
      [PreserveSig] int GetCommandString(UIntPtr idCmd, uint uType, IntPtr pReserved, IntPtr pszName, uint cchMax);
      [PreserveSig] int HandleMenuMsg(int uMsg, IntPtr wParam, IntPtr lParam);
   }
}
