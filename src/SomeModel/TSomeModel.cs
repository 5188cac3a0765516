/*
 * Extends the keyed, change-notifying base model with four typed values and stores each model as a
 * named section of key=value lines in a text settings file. Each setter stores a value and
 * notifies only when it differs, unless FForceNotify is on; a stored change also sets Dirty.
 * RefreshModel turns that flag on to resend every property to the handlers. OpenFromSettings and
 * SaveToSettings check the key, find the "[key]" header line, read or rewrite that section and
 * clear Dirty; both log and rethrow errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ModelBase;

namespace SomeModel
{
public class  TSomeModel: TModelBase
{
    internal string FSomeString;
    /// <summary>
    /// While true, the setters notify even when the new value equals the stored one; RefreshModel
    /// sets it and clears it in a finally.
    /// </summary>
    internal bool FForceNotify;
    internal int FSomeInteger;
    internal bool FSomeBoolean;
    internal DateTime FSomeDateTime;
    /// <summary>
    /// Turns null into an empty string, so the constructor's SomeString = "" finds an equal value
    /// and sends no notification.
    /// </summary>
    public void InitSomeString()
    {
        if(string.IsNullOrEmpty(FSomeString)) FSomeString="";
    }
#line 13 "SomeModel.pas"
    protected internal string GetSomeString()
    {

        return FSomeString;
#line 14 "SomeModel.pas"
    }
    public string SomeString
    {
      get
      {
        TSomeModel _Self = this;
        return _Self.GetSomeString();
      }
      set
      {
        TSomeModel _Self = this;
        _Self.SetSomeString(value);
      }
    }
#line 11 "SomeModel.pas"
#line 12 "SomeModel.pas"
#line 15 "SomeModel.pas"
    /// <summary>
    /// Notifies "SomeString", then sets Dirty, which notifies "Dirty". Equal values are skipped
    /// unless forced, and any error is logged and not rethrown. The other three setters follow the
    /// same pattern.
    /// </summary>
    protected internal void SetSomeString(string Value)
    {
        TSomeModel _Self = this;
        string LString="";
        /*string;*/
        try
        {
            if(this.FSomeString!=Value||this.FForceNotify)
            {
                this.FSomeString=Value;
                _Self.NotifyPropertyChanged(/*"SomeString"*/"SomeString");
                _Self.Dirty=true;
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'SetSomeString'*/"SetSomeString",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }
#line 22 "SomeModel.pas"
    }
#line 24 "SomeModel.pas"
    protected internal int GetSomeInteger()
    {

        return FSomeInteger;
#line 25 "SomeModel.pas"
    }
    public int SomeInteger
    {
      get
      {
        TSomeModel _Self = this;
        return _Self.GetSomeInteger();
      }
      set
      {
        TSomeModel _Self = this;
        _Self.SetSomeInteger(value);
      }
    }
#line 26 "SomeModel.pas"
#line 27 "SomeModel.pas"
#line 28 "SomeModel.pas"
    protected internal void SetSomeInteger(int Value)
    {
        TSomeModel _Self = this;
        string LString="";
        /*string;*/
        try
        {
            if(this.FSomeInteger!=Value||this.FForceNotify)
            {
                this.FSomeInteger=Value;
                _Self.NotifyPropertyChanged(/*"SomeInteger"*/"SomeInteger");
                _Self.Dirty=true;
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'SetSomeInteger'*/"SetSomeInteger",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }
#line 35 "SomeModel.pas"
    }
#line 37 "SomeModel.pas"
    protected internal bool GetSomeBoolean()
    {

        return FSomeBoolean;
#line 38 "SomeModel.pas"
    }
    public bool SomeBoolean
    {
      get
      {
        TSomeModel _Self = this;
        return _Self.GetSomeBoolean();
      }
      set
      {
        TSomeModel _Self = this;
        _Self.SetSomeBoolean(value);
      }
    }
#line 39 "SomeModel.pas"
#line 40 "SomeModel.pas"
#line 41 "SomeModel.pas"
    protected internal void SetSomeBoolean(bool Value)
    {
        TSomeModel _Self = this;
        string LString="";
        /*string;*/
        try
        {
            if(this.FSomeBoolean!=Value||this.FForceNotify)
            {
                this.FSomeBoolean=Value;
                _Self.NotifyPropertyChanged(/*'SomeBoolean'*/"SomeBoolean");
                _Self.Dirty=true;
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'SetSomeBoolean'*/"SetSomeBoolean",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }
#line 49 "SomeModel.pas"
    }
#line 51 "SomeModel.pas"
    protected internal DateTime GetSomeDateTime()
    {

        return FSomeDateTime;
#line 52 "SomeModel.pas"
    }
    public DateTime SomeDateTime
    {
      get
      {
        TSomeModel _Self = this;
        return _Self.GetSomeDateTime();
      }
      set
      {
        TSomeModel _Self = this;
        _Self.SetSomeDateTime(value);
      }
    }
#line 53 "SomeModel.pas"
#line 54 "SomeModel.pas"
#line 55 "SomeModel.pas"
    protected internal void SetSomeDateTime(DateTime Value)
    {
        TSomeModel _Self = this;
        string LString="";
        /*string;*/
        try
        {
            // DateTime equality compares ticks only, so a value differing just in Kind counts as
            // equal and is not stored unless forced.
            if(this.FSomeDateTime!=Value||this.FForceNotify)
            {
                this.FSomeDateTime=Value;
                _Self.NotifyPropertyChanged(/*'SomeDateTime'*/"SomeDateTime");
                _Self.Dirty=true;
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'SetSomeDateTime'*/"SetSomeDateTime",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }
#line 63 "SomeModel.pas"
    }
#line 65 "SomeModel.pas"
    /// <summary>
    /// Destroy is hidden, not overridden, so the cast is what selects the base method that empties
    /// the handler list.
    /// </summary>
    public void Destroy()
    {
        TSomeModel _Self = this;

        ((TModelBase)_Self).Destroy();

#line 69 "SomeModel.pas"
    }

    // Constructors
    public TSomeModel()
    // Initialization
    {
        TSomeModel _Self = this;

        _Self.InitSomeString();

        // The base constructor has already run, so the key is "(new)" and no handlers are
        // registered. Traced: SomeString "" equals "", and SomeInteger 0 and SomeBoolean false
        // equal their defaults, so those three do nothing. SomeDateTime = DateTime.Now differs
        // from the default, so it is stored, notifies and sets Dirty. A new model therefore starts
        // with Dirty true.
        _Self.SomeString=/*''*/"";
        _Self.SomeInteger=0;
        _Self.SomeBoolean=false;
        _Self.SomeDateTime=DateTime.Now;
    }
#line 72 "SomeModel.pas"
#line 94 "SomeModel.pas"
    /// <summary>
    /// Reassigns every property to itself with forcing on, so each handler receives Key,
    /// SomeString, SomeBoolean, SomeInteger and SomeDateTime in that order, each followed by
    /// "Dirty". The Dirty value read beforehand is then restored, or Dirty is cleared when
    /// bPreserveDirty is false; this final assignment sends one more "Dirty". Errors are logged,
    /// not rethrown.
    /// </summary>
    public void RefreshModel(bool bPreserveDirty)
    {
        TSomeModel _Self = this;
        string LString="";
        /*string;*/
        bool LDirty=false;
        /*boolean;*/
        try
        {
            try
            {
                this.FForceNotify=true;
                LDirty=_Self.Dirty;
                _Self.Key=_Self.Key;
                _Self.SomeString=_Self.SomeString;
                _Self.SomeBoolean=_Self.SomeBoolean;
                _Self.SomeInteger=_Self.SomeInteger;
                _Self.SomeDateTime=_Self.SomeDateTime;
                if(bPreserveDirty)
                {
                    _Self.Dirty=LDirty;
                }
                else
                {
                    _Self.Dirty=false;
                }
            }
            finally
            {
                // Runs even when a step throws, so later assignments are not forced.
                this.FForceNotify = false;
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'RefreshModel'*/"RefreshModel",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }
#line 110 "SomeModel.pas"
    }
#line 126 "SomeModel.pas"
#line 147 "SomeModel.pas"
    /// <summary>
    /// The index after the last line of the section that starts at iStart: the next "[" line, or
    /// the end.
    /// </summary>
    internal static int SectionEnd(List<string> LLines,int iStart)
    {
        // Starts after the header. Example: lines "[a]", "x=1", "[b]" with iStart 0 give 2, and a
        // section that runs to the last line gives LLines.Count. Only a leading "[" counts as a
        // header.
        int iEnd=iStart+1;
        while(iEnd<LLines.Count&&!LLines[iEnd].StartsWith("[")) iEnd++;
        return iEnd;
    }
    /// <summary>
    /// Rejects a blank or "(new)" key, reads the section named by the key from the settings file
    /// sFilePath into the model, clears Dirty on success.
    /// </summary>
    public static bool OpenFromSettings(ref TSomeModel objModel,string sFilePath)
    {
        bool tValue;
        /*boolean*/
        string LString="";
        /*string*/
        try
        {
            try
            {
                // A blank key or the constructor's "(new)" is refused before the file is touched.
                if((string.IsNullOrWhiteSpace(objModel.Key)))
                {
                    throw new Exception(/*'model.Key is null'*/"model.Key is null");
                }
                if(objModel.Key==/*'(new)'*/"(new)")
                {
                    throw new Exception(/*'model.Key is still new'*/"model.Key is still new");
                }
                // ReadAllLines throws when the file is missing; unlike saving, opening needs the
                // file to exist.
                List<string> LLines=new List<string>(File.ReadAllLines(sFilePath));
                // This is an exact whole-line match, so a header with extra spaces or different
                // letter case is not found.
                int iStart=LLines.IndexOf("["+objModel.Key+"]");
                if(iStart<0)
                {
                    throw new Exception("model.Key is not in "+sFilePath);
                }
                Dictionary<string,string> LValues=new Dictionary<string,string>();
                foreach(string sLine in LLines.GetRange(iStart+1,SectionEnd(LLines,iStart)-iStart-1))
                {
                    // Splits at the first "=", so "SomeString=a=b" gives the value "a=b". Lines
                    // without "=" or starting with it are skipped, and a repeated name keeps its
                    // last value.
                    int iEquals=sLine.IndexOf('=');
                    if(iEquals>0) LValues[sLine.Substring(0,iEquals)]=sLine.Substring(iEquals+1);
                }
                // A missing name throws KeyNotFoundException, and a bad number, boolean or date
                // throws from its parser; fields assigned before that keep their new values. Each
                // assignment goes through a setter that may notify and set Dirty, which the last
                // step clears.
                objModel.SomeString=LValues["SomeString"];
                objModel.SomeInteger=int.Parse(LValues["SomeInteger"],CultureInfo.InvariantCulture);
                objModel.SomeBoolean=bool.Parse(LValues["SomeBoolean"]);
                // RoundtripKind reads back the "o" format written on save and keeps the date's
                // Kind.
                objModel.SomeDateTime=DateTime.Parse(LValues["SomeDateTime"],CultureInfo.InvariantCulture,DateTimeStyles.RoundtripKind);
                objModel.Dirty=false;
            }
            finally
            {
                tValue=true;
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'OpenFromSettings'*/"OpenFromSettings",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
            // The error is logged and then rethrown, so a failed open reaches the caller.
            throw LException;
        }
        return tValue;
#line 157 "SomeModel.pas"
    }
#line 177 "SomeModel.pas"
    /// <summary>
    /// Same key checks as opening; writes the model into the settings file sFilePath as the
    /// section named by its key, replacing a section of that key and keeping the others.
    /// </summary>
    public static bool SaveToSettings(ref TSomeModel objModel,string sFilePath)
    {
        bool tValue;
        /*boolean*/
        string LString="";
        /*string*/
        string msg="";
        /*string*/
        try
        {
            try
            {
                if((string.IsNullOrWhiteSpace(objModel.Key)))
                {
                    throw new Exception(/*'model.Key is null'*/"model.Key is null");
                }
                if(objModel.Key==/*'(new)'*/"(new)")
                {
                    throw new Exception(/*'model.Key is still new'*/"model.Key is still new");
                }
                List<string> LLines=new List<string>();
                // A missing file is treated as empty and is created by the write below.
                if(File.Exists(sFilePath)) LLines.AddRange(File.ReadAllLines(sFilePath));
                int iStart=LLines.IndexOf("["+objModel.Key+"]");
                // Removes the old header and its lines up to the next header. The new section is
                // always appended, so a rewritten section moves to the end of the file.
                if(iStart>=0) LLines.RemoveRange(iStart,SectionEnd(LLines,iStart)-iStart);
                LLines.Add("["+objModel.Key+"]");
                LLines.Add("SomeString="+objModel.SomeString);
                LLines.Add("SomeInteger="+objModel.SomeInteger.ToString(CultureInfo.InvariantCulture));
                // bool.ToString gives "True" or "False", which bool.Parse reads back on open.
                LLines.Add("SomeBoolean="+objModel.SomeBoolean.ToString());
                LLines.Add("SomeDateTime="+objModel.SomeDateTime.ToString("o",CultureInfo.InvariantCulture));
                File.WriteAllLines(sFilePath,LLines);
                // Cleared only once written, so a failed save leaves the changes flagged.
                objModel.Dirty=false;
            }
            finally
            {
                tValue=true;
            }
        }
        catch (Exception LException)
        {
            // Writes the key to output before logging; the exception is then rethrown.
            msg= string.Format(/*"Key: '{0}'"*/"Key: '{0}'",PABCSystem.PABCSystem.CreateSet(objModel.Key));
            PABCSystem.PABCSystem.Writeln(msg);
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'SaveToSettings'*/"SaveToSettings",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
            throw LException;
        }
        return tValue;
#line 186 "SomeModel.pas"
    }

static TSomeModel()
{
}
#line 2 "SomeModel.pas"
}
}
