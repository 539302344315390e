// Stands in for Xamarin.Essentials, whose served package only throws off the phone: reading the
// app's own packaged files is the phone's part. Only what the app calls is here.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>
        /// Opens a file shipped with the app, from the folder the app runs from; throws
        /// FileNotFoundException when it is not there.
        /// </summary>
        public static Task<Stream> OpenAppPackageFileAsync(string filename)
        {
            var path = Path.Combine(AppContext.BaseDirectory, filename);
            return Task.FromResult<Stream>(new MemoryStream(File.ReadAllBytes(path)));
        }
    }
}
