// Stand-in for WMI (System.Management), which throws NotImplementedException under Mono. It holds
// only what EstadoImpresora calls, and answers only its query:
//   SELECT * from Win32_Printer WHERE Name LIKE '%text'
// over the stand-in printers, the folders under impresoras/ in the working directory. A folder
// whose name ends with the text, ignoring case, is one printer; its properties are the files in
// the folder that have no extension, each named after the property and holding its value, in
// order of name. An empty file is a property that the printer does not report: its value is null.
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match like = Regex.Match(query, @"^SELECT \* from Win32_Printer WHERE Name LIKE '%(.*)'$", RegexOptions.IgnoreCase);
            if (!like.Success)
            {
                throw new NotSupportedException("Query not supported by the stand-in: " + query);
            }
            string text = Regex.Replace(like.Groups[1].Value, @"\\(.)", "$1");
            string[] printers = Directory.Exists("impresoras") ? Directory.GetDirectories("impresoras") : new string[0];
            return new ManagementObjectCollection(printers
                .Where(p => Path.GetFileName(p).EndsWith(text, StringComparison.OrdinalIgnoreCase))
                .OrderBy(p => p, StringComparer.Ordinal)
                .Select(p => new ManagementObject(p)));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects)
        {
            this.objects = objects.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly string folder;

        internal ManagementObject(string folder)
        {
            this.folder = folder;
        }

        public IEnumerable<PropertyData> Properties
        {
            get
            {
                return Directory.GetFiles(folder)
                    .Where(f => Path.GetExtension(f) == "")
                    .OrderBy(f => f, StringComparer.Ordinal)
                    .Select(f => new { Name = Path.GetFileName(f), Text = File.ReadAllText(f).Trim() })
                    .Select(p => new PropertyData(p.Name, p.Text == "" ? null : p.Text))
                    .ToList();
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }
}
