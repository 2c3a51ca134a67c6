// Stand-in of the Java interop base types (Java.Lang, Java.IO, Java.Net) for running the app off-device.
using System;
using System.Threading;

namespace Java.Lang
{
    /// <summary>Base of every platform object. Handle is non-zero while the object is alive and IntPtr.Zero after Dispose.</summary>
    public class Object : IDisposable
    {
        private static long _nextHandle;
        private IntPtr _handle = new IntPtr(Interlocked.Increment(ref _nextHandle));

        public IntPtr Handle => _handle;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            _handle = IntPtr.Zero;
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }
    }
}

namespace Java.Net
{
    public class MalformedURLException : Exception
    {
        public MalformedURLException()
        {
        }

        public MalformedURLException(string message) : base(message)
        {
        }
    }
}
