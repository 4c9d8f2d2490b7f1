/*
 * Resolves assemblies the runtime cannot find by serving them from manifest resources of the
 * executing assembly. Attach hooks ResolveAssembly into the current AppDomain's AssemblyResolve
 * event once. Each request is checked first against a cache of names that already failed, then
 * against assemblies already loaded in the domain by name and culture, and only then looked up in
 * the resource-name maps. Resources whose names end in .compressed are inflated into memory before
 * loading, and a mapped symbols resource is loaded alongside. Names that no resource supplies are
 * cached as misses, so later requests for them return null at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;

namespace Costura
{
    internal static class AssemblyLoader
    {
        /// <summary>
        /// Guards every read and write of nullCache in ResolveAssembly.
        /// </summary>
        static readonly object nullCacheLock = new object();
        /// <summary>
        /// Full requested names, as passed in ResolveEventArgs.Name, that no resource could supply;
        /// only the presence of a key is used.
        /// </summary>
        static Dictionary<string, bool> nullCache = new Dictionary<string, bool>();
        /// <summary>
        /// Maps a lowercase simple name, prefixed with the culture name and a dot for
        /// culture-specific requests, to a manifest resource name; it is filled in the static
        /// constructor.
        /// </summary>
        static Dictionary<string, string> assemblyNames = new Dictionary<string, string>();
        /// <summary>
        /// Uses the same keys as assemblyNames but for symbol resources; it is left empty here, so
        /// loads go through the single-argument Assembly.Load.
        /// </summary>
        static Dictionary<string, string> symbolNames = new Dictionary<string, string>();
        /// <summary>
        /// Starts at 0 and becomes 1 on the first Attach; the atomic swap means the handler is
        /// added only once.
        /// </summary>
        static int isAttached;

        static AssemblyLoader()
        {
            assemblyNames.Add("costura", "costura.costura.dll.compressed");
            assemblyNames.Add("newtonsoft.json", "costura.newtonsoft.json.dll.compressed");
        }

        /// <summary>
        /// A null culture and the invariant culture both give the empty string, so they compare
        /// equal in ReadExistingAssembly.
        /// </summary>
        static string CultureToString(CultureInfo culture)
        {
            if (culture == null)
            {
                return "";
            }
            return culture.Name;
        }

        /// <summary>
        /// Returns the first loaded assembly whose simple name and culture name match
        /// case-insensitively, or null if none does; version and public key are not compared.
        /// </summary>
        static Assembly ReadExistingAssembly(AssemblyName name)
        {
            var currentDomain = AppDomain.CurrentDomain;
            var assemblies = currentDomain.GetAssemblies();

            foreach (var assembly in assemblies)
            {
                var assemblyName = assembly.GetName();
                if (string.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase) && string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
                {
                    return assembly;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies in 81920-byte chunks until Read returns 0, which marks the end of the source.
        /// </summary>
        static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[81920];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// A .compressed resource is inflated as raw deflate into a MemoryStream, so the caller
        /// gets a stream with a known Length that outlives the disposed resource stream. Any other
        /// name returns the resource stream itself, or null if there is no such resource.
        /// </summary>
        static Stream LoadStream(string fullName)
        {
            var a = Assembly.GetExecutingAssembly();

            if (fullName.EndsWith(".compressed"))
            {
                using (var stream = a.GetManifestResourceStream(fullName))
                {
                    using (var compressStream = new DeflateStream(stream, CompressionMode.Decompress))
                    {
                        var memStream = new MemoryStream();
                        CopyTo(compressStream, memStream);

                        // CopyTo leaves the position at the end, so without the rewind the caller
                        // would read nothing.
                        memStream.Position = 0;
                        return memStream;
                    }
                }
            }

            return a.GetManifestResourceStream(fullName);
        }


        /// <summary>
        /// Returns null when the name has no mapped resource, which ReadFromEmbeddedResources
        /// treats as not embedded.
        /// </summary>
        static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }

            return null;
        }

        /// <summary>
        /// Sizes the buffer from stream.Length, so the stream must report its length.
        /// </summary>
        static byte[] ReadStream(Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);

            return buffer;
        }

        /// <summary>
        /// Builds the lookup key from the lowercase simple name, prefixed by the culture for
        /// satellite requests. For example, Newtonsoft.Json with a neutral culture becomes
        /// 'newtonsoft.json', which assemblyNames maps to its compressed resource. Returns null
        /// when there is no assembly resource; symbols are optional.
        /// </summary>
        static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            var requestedName = requestedAssemblyName.Name.ToLowerInvariant();
            var fullName = requestedName;

            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                fullName = requestedAssemblyName.CultureInfo.Name + "." + requestedName;
            }

            byte[] assemblyData;

            using (var assemblyStream = LoadStream(assemblyNames, fullName))
            {
                if (assemblyStream == null) {
                    return null;
                }

                assemblyData = ReadStream(assemblyStream);
            }

            using (var symbolsStream = LoadStream(symbolNames, fullName))
            {
                if (symbolsStream != null)
                {

                    var symbolsData = ReadStream(symbolsStream);

                    return Assembly.Load(assemblyData, symbolsData);
                }
            }

            return Assembly.Load(assemblyData);
        }

        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            // A name that already failed returns null at once, without rescanning the domain or
            // reading resources.
            lock (nullCacheLock) {
                if (nullCache.ContainsKey(e.Name)) {
                    return null;
                }
            }

            var requestedAssemblyName = new AssemblyName(e.Name);

            // An already-loaded match is returned first, so the same assembly is not loaded into
            // the domain a second time.
            var existingAssembly = ReadExistingAssembly(requestedAssemblyName);
            if (existingAssembly != null)
            {
                return existingAssembly;
            }

            var assembly = ReadFromEmbeddedResources(AssemblyLoader.assemblyNames, AssemblyLoader.symbolNames, requestedAssemblyName);

            if (assembly == null) {
                lock (nullCacheLock) {
                    nullCache[e.Name] = true;
                }

                // A retargetable request that no resource supplies falls back to a normal load by
                // name.
                if ((requestedAssemblyName.Flags & AssemblyNameFlags.Retargetable) != 0) {
                    assembly = Assembly.Load(requestedAssemblyName);
                }
            }

            return assembly;
        }

        /// <summary>
        /// Later calls see isAttached already at 1 and return without adding the handler again.
        /// </summary>
        public static void Attach()
        {
            if (Interlocked.Exchange(ref isAttached, 1) == 1)
            {
                return;
            }

            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }
    }
}
