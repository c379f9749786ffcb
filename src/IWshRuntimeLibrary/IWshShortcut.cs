/*
 * COM interop declaration of a shell shortcut interface, matched to the COM type by its GUID.
 * FullName is read-only and TargetPath can be read and written. Both strings are marshaled as BSTR
 * and reached through their dispatch ids.
 */
namespace IWshRuntimeLibrary
{
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

    [TypeIdentifier]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [DefaultMember("FullName")]
    [ComImport]
    public interface IWshShortcut
    {
      [DispId(0)]
      string FullName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

      [DispId(1005)]
      string TargetPath
      {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1005)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
      }
    }
}
