/*
 * Checks the notification and storage rules of TSomeModel without a form: when setters notify, how
 * handlers are added and removed, what a throwing handler does, and that save and open refuse a
 * blank or new key. Each test builds its own model and leaves MainFormUnit.objModel untouched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace MainFormUnit.Tests
{
	/// <summary>
	/// The model's rules that the jobs rest on.
	/// </summary>
	public class ModelTests
	{
		[Fact]
		public void ASetterNotifiesOnlyOnAChangeUnlessForced()
		{
			SomeModel.TSomeModel objModel = new SomeModel.TSomeModel();
			List<string> lNames = new List<string>();
			objModel.AddHandler(s => lNames.Add(s));
			// Setting a property to its current value raises nothing, while a change raises its
			// name and then "Dirty".
			objModel.SomeString = "";
			objModel.SomeInteger = 0;
			Assert.Empty(lNames);
			objModel.SomeInteger = 3;
			Assert.Equal(new[] { "SomeInteger", "Dirty" }, lNames);
			lNames.Clear();
			// RefreshModel(false) raises every property and Dirty in the listed order even though
			// nothing changed, and leaves the model clean.
			objModel.RefreshModel(false);
			Assert.Equal(new[] { "Key", "Dirty", "SomeString", "Dirty", "SomeBoolean", "Dirty", "SomeInteger", "Dirty", "SomeDateTime", "Dirty", "Dirty" }, lNames);
			Assert.False(objModel.Dirty);
		}

		[Fact]
		public void HandlersAreAddedOnceAndAnAbsentOneIsNotRemoved()
		{
			SomeModel.TSomeModel objModel = new SomeModel.TSomeModel();
			int iCalls = 0;
			ModelBase.TProcArgString proc = s => iCalls++;
			// Adding the same delegate twice keeps it once, yet one change still calls it twice:
			// once for SomeInteger and once for Dirty.
			objModel.AddHandler(proc);
			objModel.AddHandler(proc);
			// A lambda that was never added is not found, so removing it leaves the list
			// unchanged.
			objModel.RemoveHandler(s => { });
			objModel.SomeInteger = 1;
			Assert.Equal(2, iCalls);
			objModel.RemoveHandler(proc);
			objModel.SomeInteger = 2;
			Assert.Equal(2, iCalls);
		}

		[Fact]
		public void AThrowingHandlerIsLoggedAndStopsTheRest()
		{
			SomeModel.TSomeModel objModel = new SomeModel.TSomeModel();
			bool bSecondCalled = false;
			objModel.AddHandler(s => { throw new InvalidOperationException("handler broke"); });
			objModel.AddHandler(s => bSecondCalled = true);
			long iLength = MainFormTests.LogLength();
			// Console output is captured because the caught handler error is printed with the
			// method name.
			TextWriter objOut = Console.Out;
			StringWriter objWriter = new StringWriter();
			Console.SetOut(objWriter);
			try
			{
				objModel.OnNotifyPropertyChanged("SomeString");
			}
			finally
			{
				Console.SetOut(objOut);
			}
			Assert.Contains("OnNotifyPropertyChanged: handler broke", objWriter.ToString());
			// The first handler's exception ends the loop, so the second handler never runs.
			Assert.False(bSecondCalled);
			Assert.True(MainFormTests.LogLength() > iLength);
		}

		[Theory]
		[InlineData(" ")]
		[InlineData("(new)")]
		public void SaveAndOpenRefuseABlankOrNewKey(string sKey)
		{
			SomeModel.TSomeModel objModel = new SomeModel.TSomeModel();
			objModel.FKey = sKey;
			objModel.Dirty = true;
			// A refused save must leave Dirty set and create no file.
			Assert.ThrowsAny<Exception>(() => SomeModel.TSomeModel.SaveToSettings(ref objModel, "Refused.ini"));
			Assert.True(objModel.Dirty);
			Assert.ThrowsAny<Exception>(() => SomeModel.TSomeModel.OpenFromSettings(ref objModel, "Refused.ini"));
			Assert.False(File.Exists("Refused.ini"));
		}
	}
}
