using System;

namespace Welvobex.Wrappers.Arcus
{
    /// <summary>
    /// Base of the Arcus card-terminal request and response: the fields they hold are marked
    /// with ArcusFieldAttribute.
    /// </summary>
    public abstract class ArcusParams
    {
    }

    /// <summary>
    /// Plain stand-in for the Arcus card-terminal wrapper. The terminal's native interface (the
    /// vendor DLL at Arcus2DllPath and its exports) is not in the repository, so no operation can
    /// reach a terminal: the library is loaded through NativeLibraryWrapper only to tell a wrong
    /// path apart, and every call answers -1 (not reached), which the callers report as error
    /// 3046. The response is left untouched.
    /// </summary>
    public class ArcusWrapper
    {
        public enum ArcusOps
        {
            Pay,
            ShowMenu
        }

        private readonly string dll_path;

        public ArcusWrapper(string _dll_path)
        {
            dll_path = _dll_path;
        }

        public int Ping()
        {
            return Reach();
        }

        public int CallArcusOper(ArcusOps operation, ArcusRequest request, ArcusResponse response)
        {
            return Reach();
        }

        private int Reach()
        {
            if (string.IsNullOrWhiteSpace(dll_path))
                return -1;
            IntPtr module = IntPtr.Zero;
            try
            {
                module = NativeLibraryWrapper.LoadLibrary(dll_path);
            }
            catch (Exception)
            {
                return -1;
            }
            if (module != IntPtr.Zero)
                NativeLibraryWrapper.FreeLibrary(module);
            return -1;
        }
    }
}
