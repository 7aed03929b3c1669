// Stand-in for the NVelocity template engine, which NuGet does not serve here.
// It holds only what SingleNovel.common.TemplateHelper calls, and renders only the part of the
// template language that the site's templates use: $name, $name.Prop.Prop, $!name,
// #foreach($x in $list) ... #end and #if($ref) ... #else ... #end.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using NVelocity.Context;

namespace NVelocity.Context
{
    public interface IContext
    {
        object Put(string key, object value);
        object Get(string key);
    }
}

namespace NVelocity
{
    public class VelocityContext : IContext
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object Put(string key, object value)
        {
            values[key] = value;
            return value;
        }

        public object Get(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? value : null;
        }
    }

    public class Template
    {
        static readonly Regex Reference = new Regex(@"\G\$(!?)([A-Za-z_]\w*(?:\.[A-Za-z_]\w*)*)");
        static readonly Regex Foreach = new Regex(@"\G#foreach\s*\(\s*\$(\w+)\s+in\s+\$!?([\w.]+)\s*\)");
        static readonly Regex If = new Regex(@"\G#if\s*\(\s*\$!?([\w.]+)\s*\)");
        static readonly Regex Close = new Regex(@"\G#(end|else)\b");

        readonly string text;

        internal Template(string text)
        {
            this.text = text;
        }

        public void Merge(IContext context, TextWriter writer)
        {
            int pos = 0;
            Render(context, writer, ref pos, true);
        }

        // Renders (or, when output is false, only skips) text from pos up to a closing #else, #end
        // or the end; returns the directive that stopped it ("else", "end" or null).
        string Render(IContext context, TextWriter writer, ref int pos, bool output)
        {
            StringBuilder plain = new StringBuilder();
            while (pos < text.Length)
            {
                Match m;
                char c = text[pos];
                if (c == '#' && (m = Close.Match(text, pos)).Success)
                {
                    pos += m.Length;
                    Flush(writer, plain, output);
                    return m.Groups[1].Value;
                }
                if (c == '#' && (m = If.Match(text, pos)).Success)
                {
                    pos += m.Length;
                    Flush(writer, plain, output);
                    object value = output ? Resolve(context, m.Groups[1].Value) : null;
                    bool test = value != null && !false.Equals(value);
                    if (Render(context, writer, ref pos, output && test) == "else")
                    {
                        Render(context, writer, ref pos, output && !test);
                    }
                    continue;
                }
                if (c == '#' && (m = Foreach.Match(text, pos)).Success)
                {
                    pos += m.Length;
                    Flush(writer, plain, output);
                    string name = m.Groups[1].Value;
                    IEnumerable items = output ? Resolve(context, m.Groups[2].Value) as IEnumerable : null;
                    int start = pos;
                    Render(context, writer, ref pos, false);
                    if (items != null)
                    {
                        object saved = context.Get(name);
                        foreach (object item in items)
                        {
                            int p = start;
                            context.Put(name, item);
                            Render(context, writer, ref p, true);
                        }
                        context.Put(name, saved);
                    }
                    continue;
                }
                if (c == '$' && (m = Reference.Match(text, pos)).Success)
                {
                    pos += m.Length;
                    if (output)
                    {
                        object value = Resolve(context, m.Groups[2].Value);
                        // A null reference prints itself, or nothing in the quiet form $!name.
                        plain.Append(value != null ? value.ToString() : m.Groups[1].Value == "!" ? "" : m.Value);
                    }
                    continue;
                }
                plain.Append(c);
                pos++;
            }
            Flush(writer, plain, output);
            return null;
        }

        static void Flush(TextWriter writer, StringBuilder plain, bool output)
        {
            if (output)
            {
                writer.Write(plain.ToString());
            }
            plain.Length = 0;
        }

        // Reads a dotted path: the first name from the context, each further name as a public property.
        static object Resolve(IContext context, string path)
        {
            string[] names = path.Split('.');
            object value = context.Get(names[0]);
            for (int i = 1; i < names.Length && value != null; i++)
            {
                System.Reflection.PropertyInfo property = value.GetType().GetProperty(names[i]);
                value = property == null ? null : property.GetValue(value, null);
            }
            return value;
        }
    }
}

namespace NVelocity.App
{
    public class VelocityEngine
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void SetProperty(string key, object value)
        {
            properties[key] = value;
        }

        public void Init()
        {
        }

        // Reads the template as UTF-8 from the file loader's path.
        public Template GetTemplate(string name)
        {
            string path = Path.Combine((string)properties["file.resource.loader.path"], name);
            return new Template(File.ReadAllText(path, Encoding.UTF8));
        }
    }
}
