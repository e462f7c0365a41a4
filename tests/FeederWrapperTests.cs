/*
 * Exercises the FeederWrapper exports and StructTest from the CHTest1Dll assembly through xUnit
 * facts. Calls that raise a message box go through MessageBoxes.Closing, which hands back the
 * call's result. Each test then checks the captions list to see which boxes appeared and in what
 * order. xUnit builds a new class instance for each fact, so captions starts empty in every test.
 * The array and string tests also check that the callee rewrote the caller's buffers in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CHTest1Dll;
using Xunit;

namespace Backend.Tests
{
    public class FeederWrapperTests
    {
        /// <summary>
        /// Per the assertions, MessageBoxes.Closing adds one caption here for each box shown. The
        /// per-fact instance keeps counts from one test out of the next.
        /// </summary>
        private readonly List<string> captions = new List<string>();

        [Fact]
        public void TheTestFunctionsAnswerWithoutABox()
        {
            // These calls need no box handling, and only Divide by zero is expected to throw.
            Assert.Equal("Ann", FeederWrapper.PassMyStruct(new FeederWrapper.MyStruct { name = "Ann", surname = "Lee", age = 30 }));
            Assert.Equal("ab", FeederWrapper.catString("a", "b"));
            Assert.Equal("0.1 Build 13", FeederWrapper.GetFwCloudFeederVersion());
            Assert.Equal(7, FeederWrapper.Add(3, 4));
            Assert.Equal(-1, FeederWrapper.Subtract(3, 4));
            Assert.Equal(12, FeederWrapper.Multiply(3, 4));
            // Integer division truncates toward zero, so -7 / 2 gives -3 rather than -4.
            Assert.Equal(-3, FeederWrapper.Divide(-7, 2));
            Assert.Throws<DivideByZeroException>(() => FeederWrapper.Divide(1, 0));
        }

        [Fact]
        public void TheAddFunctionsShowTheValuesThenGiveTheSum()
        {
            // Each Add call shows one box, so three calls leave three captions in call order.
            Assert.Equal(5, MessageBoxes.Closing(() => FeederWrapper.AddInteger(2, 3), captions));
            Assert.Equal(4.0, MessageBoxes.Closing(() => FeederWrapper.AddDouble(1.5, 2.5), captions));
            // The expected text comes from double.ToString under the test's culture, so the check
            // does not hard-code a decimal separator.
            Assert.Equal((0.5 + 0.25).ToString(), MessageBoxes.Closing(() => FeederWrapper.AddDoubleString(0.5, 0.25), captions));
            Assert.Equal(new[] { "AddInteger", "AddDouble", "AddDoubleString" }, captions);
        }

        [Fact]
        public void PassDoubleArrayGivesTheMeanOfTheFirstFive()
        {
            double[] data = { 2, 4, 6, 8, 10, 12 };
            // Only the first five values count: (2+4+6+8+10)/5 = 6. The sixth value, 12, is
            // ignored even though the length passed is 6.
            Assert.Equal(6, MessageBoxes.Closing(() => FeederWrapper.PassDoubleArray(data, data.Length), captions));
            // An empty array with length 0 yields 0 rather than failing, yet a box is still shown.
            Assert.Equal(0, MessageBoxes.Closing(() => FeederWrapper.PassDoubleArray(new double[0], 0), captions));
            Assert.Equal(new[] { "PassDoubleArray", "PassDoubleArray" }, captions);
        }

        [Fact]
        public void PassDoubleArrayByrefTakesTheMeanFromEachOfTheFirstFive()
        {
            double[] data = { 2, 4, 6, 8, 10, 12 };
            Assert.Equal(6, MessageBoxes.Closing(() => FeederWrapper.PassDoubleArrayByref(data, data.Length), captions));
            // Each of the first five entries has the mean subtracted in place, from 2-6 = -4 up to
            // 10-6 = 4, while the sixth keeps 12.
            Assert.Equal(new double[] { -4, -2, 0, 2, 4, 12 }, data);

            double[] empty = new double[0];
            Assert.Equal(0, MessageBoxes.Closing(() => FeederWrapper.PassDoubleArrayByref(empty, 0), captions));
            Assert.Equal(new[] { "PassDoubleArrayByref", "PassDoubleArrayByref" }, captions);
        }

        [Fact]
        public void PassStringArrayByrefRepliesToEachString()
        {
            // The pointers come from StringToHGlobalAuto and include IntPtr.Zero entries, so the
            // callee sees real strings and null slots across nine elements.
            IntPtr[] pointers = { Marshal.StringToHGlobalAuto("first"), IntPtr.Zero, Marshal.StringToHGlobalAuto("second"),
                Marshal.StringToHGlobalAuto("third"), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };

            MessageBoxes.Closing(() => { FeederWrapper.PassStringArrayByref(pointers, pointers.Length); return 0; }, captions);

            // Rewritten entries are read back as BSTRs. Slot 0 gets a fixed reply, null slot 1
            // stays zero, and the other strings get a suffix.
            Assert.Equal("String returned byref from C# DLL!!!", Marshal.PtrToStringBSTR(pointers[0]));
            Assert.Equal(IntPtr.Zero, pointers[1]);
            Assert.Equal("second_modified by C#", Marshal.PtrToStringBSTR(pointers[2]));
            Assert.Equal("third_modified by C#", Marshal.PtrToStringBSTR(pointers[3]));
            // Nine captions for nine slots show one box per element, null slots included.
            Assert.Equal(9, captions.Count);
            Assert.All(captions, caption => Assert.Equal("PassStringArrayByref", caption));
        }

        [Fact]
        public void PassStringArrayByrefAnswersAnArrayOfStringsOnly()
        {
            // With only two entries the same rule holds: the first slot gets the fixed reply and
            // the later one gets the suffix.
            IntPtr[] pointers = { Marshal.StringToHGlobalAuto("one"), Marshal.StringToHGlobalAuto("two") };

            MessageBoxes.Closing(() => { FeederWrapper.PassStringArrayByref(pointers, pointers.Length); return 0; }, captions);

            Assert.Equal("String returned byref from C# DLL!!!", Marshal.PtrToStringBSTR(pointers[0]));
            Assert.Equal("two_modified by C#", Marshal.PtrToStringBSTR(pointers[1]));
            Assert.Equal(new[] { "PassStringArrayByref", "PassStringArrayByref" }, captions);
        }

        [Fact]
        public void TestDependentGuidDllShowsAndGivesANewShortGuid()
        {
            string first = MessageBoxes.Closing(() => FeederWrapper.TestDependentGuidDll(), captions);
            string second = MessageBoxes.Closing(() => FeederWrapper.TestDependentGuidDll(), captions);

            // A short GUID is 22 characters long. Two calls must differ, and each must convert
            // back to a non-empty Guid through the ShortGuid cast.
            Assert.Equal(22, first.Length);
            Assert.NotEqual(first, second);
            Assert.NotEqual(Guid.Empty, ((ShortGuid)first).Guid);
            Assert.Equal(new[] { "Short Guid DLL Result", "Short Guid DLL Result" }, captions);
        }

        [Fact]
        public void StructTestHandsBackItsDataAndReplies()
        {
            // GetData holds two fixed entries, SetData echoes the name it receives, and only
            // returnString2 raises a box.
            ITest test = new StructTest();
            Assert.Equal(new[] { "abc", "qwe" }, test.GetData.Select(s => s.name));
            Assert.Equal(new[] { 10, 20 }, test.GetData.Select(s => s.age));
            Assert.Equal("Zed", test.SetData(new MyStruct { name = "Zed" }));
            Assert.Equal("SEND to MT4", MessageBoxes.Closing(() => StructTest.returnString2("hello"), captions));
            Assert.Equal(new[] { "returnString2" }, captions);
        }
    }
}
