namespace IWshRuntimeLibrary
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

    /// <summary>
    /// Local COM type for the Windows Script Host shell, matched to its default interface by the
    /// GUID; the gap stands for the four methods before CreateShortcut after IDispatch's.
    /// </summary>
    [TypeIdentifier]
    [Guid("41904400-BE18-11D3-A28B-00104BD35090")]
    [ComImport]
    public interface WshShell
    {
      void _VtblGap1_4();

      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1002)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      object CreateShortcut([In] [MarshalAs(UnmanagedType.BStr)] string PathLink);
    }
}
