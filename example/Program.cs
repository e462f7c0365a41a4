// The show program's part, in short: it calls CHTest1Dll's functions by name, one after another in
// one process, with the arguments from the command line, and prints what each gives back.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CHTest1Dll;

namespace Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // A native host has no WinForms synchronization context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var structTest = new StructTest();
            int next = 0;
            while (next < args.Length)
            {
                string name = args[next++];
                if (name == "GetData")
                {
                    foreach (MyStruct data in structTest.GetData) Console.WriteLine($"GetData: {data.name} {data.surname} {data.age}");
                    continue;
                }
                MethodInfo function = typeof(FeederWrapper).GetMethod(name) ?? typeof(StructTest).GetMethod(name);
                if (function == null || next + function.GetParameters().Length > args.Length)
                {
                    Console.Error.WriteLine(function == null ? $"No function {name}." : $"{name} takes {function.GetParameters().Length} arguments.");
                    return 2;
                }
                ParameterInfo[] parameters = function.GetParameters();
                object[] arguments = parameters.Select(p => Argument(p.ParameterType, args[next++])).ToArray();
                IntPtr[][] passedPointers = arguments.Select(a => (a as IntPtr[])?.ToArray()).ToArray();
                try
                {
                    object result = function.Invoke(function.IsStatic ? null : structTest, arguments);
                    Console.WriteLine(function.ReturnType == typeof(void) ? $"{name} done" : $"{name} returned: {Text(result)}");
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine($"{name} threw {e.InnerException.GetType().Name}: {e.InnerException.Message}");
                }
                for (int i = 0; i < arguments.Length; i++)
                {
                    if (arguments[i] is double[] values) Console.WriteLine($"  {parameters[i].Name} now: {string.Join(",", values.Select(v => v.ToString(CultureInfo.InvariantCulture)))}");
                    if (arguments[i] is IntPtr[] pointers) Console.WriteLine($"  {parameters[i].Name} now: {string.Join(" | ", pointers.Select((p, j) => PointedText(p, passedPointers[i][j])))}");
                }
            }
            return 0;
        }

        /// <summary>
        /// An argument that names a file passes the file's text; arrays are comma lists, in which an
        /// empty string item is a zero pointer; a MyStruct is "name,surname,age".
        /// </summary>
        private static object Argument(Type type, string text)
        {
            if (type == typeof(string)) return File.Exists(text) ? File.ReadAllText(text) : text;
            if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(double)) return double.Parse(text, CultureInfo.InvariantCulture);
            string[] items = text.Length == 0 ? new string[0] : text.Split(',');
            if (type == typeof(double[])) return items.Select(i => double.Parse(i, CultureInfo.InvariantCulture)).ToArray();
            if (type == typeof(IntPtr[])) return items.Select(i => i.Length == 0 ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(i)).ToArray();
            object myStruct = Activator.CreateInstance(type);
            type.GetField("name").SetValue(myStruct, items[0]);
            type.GetField("surname").SetValue(myStruct, items[1]);
            type.GetField("age").SetValue(myStruct, int.Parse(items[2], CultureInfo.InvariantCulture));
            return myStruct;
        }

        private static string Text(object result)
        {
            return result == null ? "null" : Convert.ToString(result, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A slot the function replaced holds a BSTR; one it left holds the text passed in.
        /// </summary>
        private static string PointedText(IntPtr pointer, IntPtr passed)
        {
            if (pointer == IntPtr.Zero) return "(zero)";
            return pointer == passed ? Marshal.PtrToStringAnsi(pointer) : Marshal.PtrToStringBSTR(pointer);
        }
    }
}
