/*
 * Wraps registry access for one root path. Both Read overloads go through ReadKey, which gives the
 * default when the key or value is absent and the value's text otherwise. Decrypt undoes the
 * Base64 form, and CreateRootWritable makes sure the root exists.
 */
using System;
using System.Text;
using Microsoft.Win32;

namespace Symmetry_Ocularis_EventsService_Library
{
    // Reads the settings kept under a root key of HKEY_LOCAL_MACHINE.
    public class RegistryUtil
    {
        private readonly string root;

        public RegistryUtil(string root)
        {
            this.root = root;
        }

        public string Read(string name, string defaultValue)
        {
            return ReadKey(root, name, defaultValue);
        }

        public string Read(string subKey, string name, string defaultValue)
        {
            return ReadKey(root + "\\" + subKey, name, defaultValue);
        }

        private static string ReadKey(string path, string name, string defaultValue)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                if (key == null) return defaultValue;
                object value = key.GetValue(name, defaultValue);
                // Non-string values come back through ToString: a DWORD 5 gives "5", and a
                // multi-string value gives its type name.
                return value == null ? null : value.ToString();
            }
        }

        // The stored password is the Base64 form of its UTF-8 bytes.
        public string Decrypt(string stored)
        {
            // Throws FormatException when the text is not Base64.
            return Encoding.UTF8.GetString(Convert.FromBase64String(stored));
        }

        public void CreateRootWritable()
        {
            Registry.LocalMachine.CreateSubKey(root, RegistryKeyPermissionCheck.ReadWriteSubTree).Close();
        }
    }
}
