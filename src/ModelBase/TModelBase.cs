/*
 * Keeps a string key and a dirty flag for a model and tells registered callbacks, by property
 * name, each time either is assigned. Setting Key stores it, notifies "Key", then sets Dirty,
 * which notifies "Dirty". Each notification writes a line before and after and calls the handlers
 * in the order they were added; their errors are logged, not passed on. Destroy empties and drops
 * the handler list, so it must be the last call.
 */
using System;
using System.Collections.Generic;

namespace ModelBase
{
/// <summary>
/// A property-change handler: called with the name of the property that changed.
/// </summary>
public delegate void TProcArgString(string propertyName);

public class  TModelBase
{
    internal string FKey;
    /// <summary>
    /// Handlers in insertion order; AddHandler never adds a delegate that is already present.
    /// </summary>
    internal List<TProcArgString> FHandlers;
    internal bool FDirty;
    /// <summary>
    /// Turns a null key into an empty string; the constructor calls it and then sets "(new)".
    /// </summary>
    public void InitKey()
    {
        if(string.IsNullOrEmpty(FKey)) FKey="";
    }
    protected internal string GetKey()
    {
        string _Result="";
        /*string;*/
#line 5 "ModelBase.pas"
        _Result=FKey;
        return _Result;
#line 6 "ModelBase.pas"
    }
    public string Key
    {
      get
      {
        TModelBase _Self = this;
        return _Self.GetKey();
      }
      set
      {
        TModelBase _Self = this;
        _Self.SetKey(value);
      }
    }
#line 3 "ModelBase.pas"
#line 4 "ModelBase.pas"
#line 8 "ModelBase.pas"
    /// <summary>
    /// One try wraps the whole loop, so a handler that throws stops the later ones from running. A
    /// handler that adds or removes handlers during the call has the same effect, because the list
    /// enumerator then throws. The error is written to output and to the log file and is not
    /// rethrown.
    /// </summary>
    public void OnNotifyPropertyChanged(string propertyName)
    {
        string LString="";
        /*string;*/
        TProcArgString LDelegate;
        /*ModelBase.TProcArgString*/
        try
        {
            foreach(TProcArgString _Item in this.FHandlers)
            {
                LDelegate=_Item;
                LDelegate(propertyName);
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'OnNotifyPropertyChanged'*/"OnNotifyPropertyChanged",LException.StackTrace.ToString());
            PABCSystem.PABCSystem.Writeln(LString);
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }

#line 9 "ModelBase.pas"
    }
    /// <summary>
    /// The finally writes the "fired" line even if the first step fails; errors caught at this
    /// level go only to the log file.
    /// </summary>
    public void NotifyPropertyChanged(string propertyName)
    {
        TModelBase _Self = this;
        string LString="";
        /*string;*/
        string msg="";
        /*string;*/
        try
        {
            try
            {
                msg= string.Format(/*"PropertyChanged firing: '{0}'"*/"PropertyChanged firing: '{0}'",propertyName);
                PABCSystem.PABCSystem.Writeln(msg);
                _Self.OnNotifyPropertyChanged(propertyName);
            }
            finally
            {
                msg= string.Format(/*"PropertyChanged fired: '{0}'"*/"PropertyChanged fired: '{0}'",propertyName);
                PABCSystem.PABCSystem.Writeln(msg);
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'NotifyPropertyChanged'*/"NotifyPropertyChanged",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }
#line 19 "ModelBase.pas"
    }
    /// <summary>
    /// No equality check: assigning the current value still notifies "Dirty".
    /// </summary>
    protected internal void SetDirty(bool Value)
    {
        TModelBase _Self = this;
        this.FDirty=Value;
        _Self.NotifyPropertyChanged(/*"Dirty"*/"Dirty");
#line 21 "ModelBase.pas"
    }
    /// <summary>
    /// Also unconditional: one assignment sends "Key" then "Dirty" and leaves Dirty true.
    /// </summary>
    protected internal void SetKey(string Value)
    {
        TModelBase _Self = this;
        this.FKey=Value;
        _Self.NotifyPropertyChanged(/*"Key"*/"Key");
        _Self.Dirty=true;
#line 27 "ModelBase.pas"
    }
    protected internal bool GetDirty()
    {

        return FDirty;
#line 32 "ModelBase.pas"
    }
    public bool Dirty
    {
      get
      {
        TModelBase _Self = this;
        return _Self.GetDirty();
      }
      set
      {
        TModelBase _Self = this;
        _Self.SetDirty(value);
      }
    }
#line 34 "ModelBase.pas"
#line 38 "ModelBase.pas"
    /// <summary>
    /// Removes the first entry equal to f, with delegates comparing by method and target, and
    /// writes the count before and after. A miss writes the unchanged count. Errors are only
    /// logged.
    /// </summary>
    public void RemoveHandler(TProcArgString f)
    {
        string LString="";
        /*string;*/
        try
        {
            LString= string.Format(/*"FHandlers.Count (before): '{0}'"*/"FHandlers.Count (before): '{0}'",FHandlers.Count.ToString());
            PABCSystem.PABCSystem.Writeln(LString);
            if(!this.FHandlers.Remove(f))
            {
                LString= string.Format(/*"item not extracted from FHandlers: '{0}'"*/"item not extracted from FHandlers: '{0}'",FHandlers.Count.ToString());
                PABCSystem.PABCSystem.Writeln(LString);
            }
            else
            {
                LString= string.Format(/*"FHandlers.Count (after): '{0}'"*/"FHandlers.Count (after): '{0}'",FHandlers.Count.ToString());
                PABCSystem.PABCSystem.Writeln(LString);
            }
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'RemoveHandler'*/"RemoveHandler",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }
#line 44 "ModelBase.pas"
    }
#line 56 "ModelBase.pas"
    /// <summary>
    /// Afterwards the list is null, so notifications and handler changes fail inside their own try
    /// blocks and are only logged.
    /// </summary>
    public void Destroy()
    {

        FHandlers.Clear();
        this.FHandlers=null;
#line 59 "ModelBase.pas"
    }

    // Constructors
    public TModelBase()
    // Initialization
    {
        TModelBase _Self = this;

        _Self.InitKey();

        // Fields are set directly, not through Dirty and Key, because those setters notify. The
        // handler list is created only below, so a notification here would fail on it. The model
        // thus starts clean with key "(new)" and sends nothing.
        _Self.FDirty=false;
        _Self.FKey=/*'(new)'*/"(new)";
        this.FHandlers=new List<TProcArgString>();
    }
#line 60 "ModelBase.pas"
#line 67 "ModelBase.pas"
    public void AddHandler(TProcArgString f)
    {
        string LString="";
        /*string;*/
        try
        {
            LString= string.Format(/*"FHandlers.Count (before): '{0}'"*/"FHandlers.Count (before): '{0}'",FHandlers.Count.ToString());
            PABCSystem.PABCSystem.Writeln(LString);
            // The same method on the same target counts as present, so adding one handler twice
            // writes count 1 before and 1 after.
            if(this.FHandlers.IndexOf(f)==-1)
            {
                this.FHandlers.Add(f);
            }
            LString= string.Format(/*"FHandlers.Count (after): '{0}'"*/"FHandlers.Count (after): '{0}'",FHandlers.Count.ToString());
            PABCSystem.PABCSystem.Writeln(LString);
        }
        catch (Exception LException)
        {
            LString=Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(LException.Message,/*'AddHandler'*/"AddHandler",LException.StackTrace.ToString());
            Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(LString);
        }
#line 70 "ModelBase.pas"
    }
#line 24 "ModelBase.pas"
#line 30 "ModelBase.pas"
#line 50 "ModelBase.pas"
#line 69 "ModelBase.pas"
#line 82 "ModelBase.pas"

static TModelBase()
{
}
#line 2 "ModelBase.pas"
}
}
