/*
 * Provides static entry points that a native caller reaches through interop marshaling, plus a
 * small struct-passing test class behind an interface. The arithmetic, string and array methods
 * are self-contained and mostly show a message box with what they received. The cloud wrappers
 * take JSON or key strings, forward them to ServerUtils or ShowSetup, and turn any exception into
 * returned text. A null return from those wrappers means success, so the caller must check for
 * null before reading an error.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Security;
using System.Reflection;
using System.Windows.Forms;
using FWCloudServerUtils;

namespace CHTest1Dll
{
    /// <summary>
    /// Structure has to defined twice in 2 different dlls because typeName (of namespace which shouldn't be in mscorlib) has to be written.
    /// </summary>
    public struct MyStruct
    {
        /// <summary>
        /// The BStr attributes make both strings marshal as BSTRs, and age marshals as a plain
        /// 32-bit int.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String name;
        [MarshalAs(UnmanagedType.BStr)]
        public String surname;
        public int age;
    }
    /// <summary>
    /// Keeps no state except the ServerUtils field, so the methods can be called in any order.
    /// </summary>
    public class FeederWrapper
    {

        /// <summary>
        /// Stays null unless set from outside; the wrappers' ServerUtils calls bind to the static
        /// methods of the type, so they do not use it.
        /// </summary>
        public static FWCloudServerUtils.ServerUtils ServerUtils = null;

        /// <summary>
        /// Inside FeederWrapper the name MyStruct resolves to the nested struct, so this parameter
        /// uses that type and not the namespace-level one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static String PassMyStruct(MyStruct theData)
        {
            return (theData.name);
        }
        public static int Add(int a, int b)
        {
            return a + b;
        }
        public static int Subtract(int a, int b)
        {
            return a - b;
        }
        public static int Multiply(int a, int b)
        {
            return a * b;
        }
        public static int Divide(int a, int b)
        {
            // A b of zero throws DivideByZeroException, and integer division truncates toward
            // zero, so Divide(7, 2) returns 3.
            return a / b;
        }

        public static int AddInteger(int Value1, int Value2)
        {
            // Blocks until the user closes the box, then returns the sum.
            MessageBox.Show("Add Integers: " + Value1.ToString() + " " + Value2.ToString(), "AddInteger");
            return Value1 + Value2;
        }

        public static double AddDouble(double Value1, double Value2)
        {
            MessageBox.Show("AddDouble: " + Value1.ToString() + " " + Value2.ToString(), "AddDouble");


            return Value1 + Value2;
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static String AddDoubleString(double Value1, double Value2)
        {
            MessageBox.Show("AddDoubleString: " + Value1.ToString() + " " + Value2.ToString(), "AddDoubleString");
            // Returns the sum as text, formatted with the current culture.
            return (Value1 + Value2).ToString();
        }

        /// <summary>
        /// The marshaler uses datasize through SizeParamIndex to size the array, but the method
        /// itself reads data.Length.
        /// </summary>
        public static double PassDoubleArray([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] double[] data, int datasize)
        {
            string mys = "first five items (or less):";
            double fMean = 0;

            // Averages at most the first five items: for {2,4,6,8,10,12} iMax is 5, the sum is 30
            // and the mean is 6.
            int iMax = 5;
            if (iMax > data.Length) iMax = data.Length;
            for (int i = 0; i < iMax; i++)
            {
                mys += " " + data[i].ToString();
                fMean += data[i];
            }
            // With an empty array the sum stays 0, and dividing by 1 gives a mean of 0 instead of
            // NaN.
            if (iMax == 0) iMax = 1;
            fMean /= iMax;

            MessageBox.Show("Received " + mys, "PassDoubleArray");
            return fMean;
        }

        /// <summary>
        /// In and Out together copy the changed values back into the caller's buffer.
        /// </summary>
        public static double PassDoubleArrayByref([In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] double[] data, int datasize)
        {
            string mys = "first five items (or less):";
            double fMean = 0;

            int iMax = 5;
            if (iMax > data.Length) iMax = data.Length;
            for (int i = 0; i < iMax; i++)
            {
                mys += " " + data[i].ToString();
                fMean += data[i];
            }
            // With an empty array the mean stays 0 and the write-back loop below does not run.
            if (iMax > 0) fMean /= iMax;

            mys += "\r\nData passed back to MT4: \r\n";
            // Centers the first items on their mean: {1,2,3} gives a mean of 2 and is written back
            // as {-1,0,1}; items after the fifth are left unchanged.
            for (int i = 0; i < iMax; i++)
            {
                data[i] -= fMean;
                mys += " " + data[i].ToString();
            }

            MessageBox.Show("Received " + mys, "PassDoubleArrayByref");
            return fMean;
        }

        public static void PassStringArrayByref([In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr, SizeParamIndex = 1)] IntPtr[] stringPointer, int datasize)
        {
            try
            {
                // One slot for each pointer, so every non-zero pointer's string has room.
                string[] theStrings = new String[stringPointer.Length];
                // iStr counts only non-zero pointers, so the first non-zero pointer gets the fixed
                // reply even if zero pointers come before it.
                int iStr = -1;
                for (int i = 0; i < stringPointer.Length; i++)
                    if (stringPointer[i] != System.IntPtr.Zero)
                    {
                        iStr++;
                        // Reads the incoming text before its slot is overwritten with a pointer to
                        // a new BSTR.
                        theStrings[iStr] = Marshal.PtrToStringAuto(stringPointer[i]);
                        if (iStr == 0)
                            stringPointer[i] = Marshal.StringToBSTR("String returned byref from C# DLL!!!");
                        else
                        {
                            // Later strings get their original text plus the suffix, built into a
                            // SecureString and then copied out as a BSTR.
                            SecureString mss = new SecureString();
                            string s = theStrings[iStr] + "_modified by C#";
                            for (int c = 0; c < s.Length; c++)
                            {
                                mss.AppendChar(s.ElementAt(c));
                            }
                            stringPointer[i] = Marshal.SecureStringToBSTR(mss);
                        }

                        // Shows the incoming text, not the replacement.
                        MessageBox.Show(theStrings[iStr], "PassStringArrayByref");
                    }
                    else
                        MessageBox.Show("Pointer " + i.ToString() + " is zero!", "PassStringArrayByref");
            }
            catch (Exception r) { MessageBox.Show("Exception at PassStringArrayByref: " + r.ToString(), "PassStringArrayByref"); }

        }

        public static string catString(string a, string b)
        {
            return a + b;
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        /// <summary>
        /// Developed to test helloxcloud dll and short guid dll tie, mostly the path to the dll.
        /// </summary>
        /// <returns>short guid</returns>
        public static string TestDependentGuidDll()
        {
            // Returning sguid as a string relies on a conversion from ShortGuid to string.
            ShortGuid sguid = System.ShortGuid.NewShortGuid();
            MessageBox.Show("sguid:" + sguid.ToString(), "Short Guid DLL Result");

            return sguid;
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string ClearShowData([MarshalAs(UnmanagedType.LPWStr)] string mainEventCloudKey)
        {
            // Logs the key before the call, so the key is recorded even when clearing fails.
            FWUtils.GlobalLogger.Logger.Info(String.Format("ClearShowData for: {0}", mainEventCloudKey));

            try
            {
                ServerUtils.ClearShowData(mainEventCloudKey);
                // Null tells the caller the clear succeeded; any exception is returned instead as
                // text with the key and exception details.
                return null;
            }
            catch (Exception e)
            {
                return String.Format("FwCloudLib: Problem clearing show data for {0}.\n\n Technical Diagnostic Information:\n\n{1}", mainEventCloudKey, e);
            }
        }


        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string GetFwCloudFeederVersion()
        {
            // Fixed text; it does not depend on any loaded library.
            return "0.1 Build 13";
        }


        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string SetupShow([MarshalAs(UnmanagedType.LPWStr)] string setupConfigJson)
        {
            try
            {
                // Task.Run starts the async setup on a thread-pool thread, so blocking on Result
                // does not wait on the caller's synchronization context. A failure arrives wrapped
                // in an AggregateException.
                string returnVal = Task.Run(async () => await ShowSetup.SetupShowAsync(setupConfigJson)).Result;

                // Results "1" and "2" are logged as errors; either way the result goes back
                // unchanged.
                if (returnVal == "1" || returnVal == "2")
                {
                    FWUtils.GlobalLogger.Logger.Error(String.Format("setShow returnVal error {0}", returnVal));
                    return returnVal;
                }

                return returnVal;
            }
            catch (Exception e)
            {
                // Returns the exception message followed by its full text, inner exceptions
                // included.
                return e.Message + e;
            }
        
        }



        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string SetupCloudWrapper([MarshalAs(UnmanagedType.LPWStr)] string setupConfigJson)
        {
            // As in the other wrappers, an exception comes back to the native caller as error text.
            try
            {
                // Unlike the upsert wrappers, this passes back whatever string the setup call
                // returns.
                return ServerUtils.SetupAndValidateCloud(setupConfigJson);
            }
            catch (Exception e)
            {
                return String.Format("FwCloudLib: Setting up the cloud failed.\n\nDetailed diagnostic information:\n\n{0}\n\nUsing:{1}", e, setupConfigJson);
            }
        }


        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string UpsertSiteActivityWrapper([MarshalAs(UnmanagedType.LPWStr)] string siteActivityExtDtoJson)
        {
            try
            {
                // Success is signalled by the null returned after the try block.
                ServerUtils.UpsertRsncSiteActivity(siteActivityExtDtoJson);
            }
            catch (Exception e)
            {
                // The error text carries both the exception and the JSON it was given, so the
                // caller can see which input failed.
                return string.Format("FwCloudLib: Adding activity failed.\n\nDetailed Diagnostic Message:\n\n{0}\n\nUsing:{1}", e, siteActivityExtDtoJson);
            }

            return null;
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string UpsertGoWorkingOrderWrapper([MarshalAs(UnmanagedType.LPWStr)] string goWorkingOrderJson)
        {
            // {0} takes the exception and {1} the JSON that was passed in.
            string s = "FwCloudLib: Adding working order failed:\n\nDetailed diagnostic information:\n\n{0}\n\nUsing:{1}";
            try
            {
                ServerUtils.UpsertRsncGoWorkingOrder(goWorkingOrderJson);
            }
            catch (Exception e)
            {
                return string.Format(s, e, goWorkingOrderJson);
            }

            return null;
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static string UpsertRunResultWrapper([MarshalAs(UnmanagedType.LPWStr)] string runResultExtDtoJson)
        {
            try
            {
                ServerUtils.UpsertRsncRunResult(runResultExtDtoJson);

            }
            catch (Exception e)
            {
                // Same null-or-error-text contract as the other upsert wrappers.
                return String.Format("FwCloudLib:Add result failed:\n\nDetailed diagnostic information:{0} Using:{1}", e, runResultExtDtoJson);
            }

            return null;
        }

        /// <summary>
        /// Same layout as the namespace-level struct but a distinct type; StructTest and ITest use
        /// the namespace-level one.
        /// </summary>
        public struct MyStruct
        {
            [MarshalAs(UnmanagedType.BStr)]
            public String name;
            [MarshalAs(UnmanagedType.BStr)]
            public String surname;
            public int age;
        }

    }


    /// <summary>
    /// This class was copied from CHTest1.cs, which is just a test class. 
    /// It duplicates the MyStruct structure. 
    /// Two different classes are used to test for MT4 functionality which might be dll specific.
    /// </summary>
    public class StructTest : ITest
    {
        /// <summary>
        /// Holds two fixed entries, seeded by the constructor.
        /// </summary>
        MyStruct[] st = new MyStruct[2];
        public StructTest()
        {
            st[0].name = "abc";
            st[0].surname = "def";
            st[0].age = 10;

            st[1].name = "qwe";
            st[1].surname = "rty";
            st[1].age = 20;
        }
        /// <summary>
        /// Returns the same array instance, so a caller who changes its elements changes this
        /// object's data.
        /// </summary>
        public MyStruct[] GetData
        {
            get { return st; }
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public String SetData(MyStruct theData)
        {
            // Only the name comes back; surname and age are ignored.
            return (theData.name);
        }

        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static String returnString2([MarshalAs(UnmanagedType.LPWStr)] String Input)
        {
            MessageBox.Show("Received: " + Input, "returnString2");
            return ("SEND to MT4");
        }

    }

    /// <summary>
    /// StructTest implements this contract for reading its seeded array and for passing one struct
    /// in.
    /// </summary>
    public interface ITest
    {
        MyStruct[] GetData { get; }

        String SetData(MyStruct theData);


    }





}
