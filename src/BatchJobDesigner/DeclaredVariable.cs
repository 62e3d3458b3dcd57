/*
 * Holds a named variable of a batch program: the returnable that defines its value, its return
 * type and a current value computed on first use and then cached. Renames and value changes are
 * reported to the shared BatchDesigner instance, which can refuse a duplicate name, and listeners
 * hear of changes through Changed. A usage counter kept by VariableAdded and VariableRemoved tells
 * whether anything still refers to the variable.
 */
#region Using Directives

using System;
using System.Xml;
using Pelrivex.BatchJob.Language.Interfaces;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesigner.Interfaces;

#endregion

namespace Pelrivex.BatchJobDesigner
{
  [Serializable]
  public class DeclaredVariable : IDeclaredVariable
  {
    public BatchDesigner Enviroment
    {
      get
      {
        return BatchDesigner.Instance;
      }
    }

    /// <summary>
    /// Raised after a rename, a CurrentValue write or a ReturnType change; the Value setter does
    /// not raise it.
    /// </summary>
    public event DeclaredVariableChangedEventHandler Changed;

    public string Name
    {
      get { return name; }
      set
      {
        string old = name;
        name = value;
        // Raised before Changed so the designer sees the old name; old is null when no name was
        // set yet. A name that another variable has is refused, and the old name kept.
        try
        {
          Enviroment.ChangedVariable(this,old);
        }
        catch (ArgumentException)
        {
          name = old;
          throw;
        }
        if (Changed!=null)
        {
          Changed(this,new DeclaredVariableEventArgs(this));
        }
      }
    }

    internal event EventHandler Deleted;

    private string name;

    /// <summary>
    /// Set by Initialize or by any CurrentValue write, so a value assigned before the first Execute
    /// keeps the defining returnable from running.
    /// </summary>
    internal bool initialized = false;

    private Type returnType;

    private IReturnable value;
    private object currentValue;

    /// <summary>
    /// Reads the return type from value, so value must not be null here.
    /// </summary>
    internal DeclaredVariable(string name, IReturnable value):this(name,value.ReturnType,value)
    {
    }

    internal DeclaredVariable(string name, Type returnType, IReturnable value)
    {
      this.name = name;
      this.value = value;
      this.returnType = returnType;      
    }

    internal void Delete()
    {
      if (Deleted!=null)
      {
        Deleted(this,new EventArgs());
      }      
    }
    

    public IReturnable Value
    {
      get
      {
        return value;
      }

      // Does not reset initialized, so an already computed current value stays until written
      // again.
      set
      {
        this.value = value;
        Enviroment.ChangedVariable(this);              
      }
    }

    /// <summary>
    /// E.g. name "count" gives "_count", matching AcceptXmlNamePattern.
    /// </summary>
    public string XmlName
    {
      get { return "_" + name; }
    }

    public static string AcceptedVariablePattern()
    {
      // Needs at least two characters: a letter or digit, then letters, digits, hyphens or
      // underscores; "a" fails, "a-1" matches. Without anchors it also matches inside longer
      // strings.
      return @"[a-zA-Z0-9][a-zA-Z0-9\-_]+";      
    }

    public static string AcceptXmlNamePattern()
    {
      return "_" + AcceptedVariablePattern();
    }

    public void Initialize()
    {
      if (!initialized)
      {
        // Runs the value only once.
        CurrentValue = value.Execute();
        initialized = true;
      }
    }

    public object Execute()
    {
      Initialize();
      return currentValue;
    }

    public object CurrentValue
    {
      get { return currentValue; }
      set
      {
        // In debug mode the write goes through DebugVar, which also stores it in currentValue.
        if (!Enviroment.DebugModeOn)
        {
          currentValue = value;
        }
        else
        {
          DebugVar(value);          
        }
        
        if (!initialized)
        {
          initialized = true;
        }
        if (Changed != null)
        {
          Changed(this, new DeclaredVariableEventArgs(this));
        }
      }
    }

    public string FullDesignMsg
    {
      get { return name; }
    }

    public string StrppedDesignMsg
    {
      get { return name; }
    }

    public FunctionArgument[] GetArguments()
    {
      return new FunctionArgument[0];
    }

    public Type ReturnType
    {
      get { return returnType; }
      internal set 
      { 
        returnType = value;
        if (Changed != null)
        {
          Changed(this, new DeclaredVariableEventArgs(this));
        }
      }
    }

    public IHaveMultipleReturnables BelongTo { get; set; }

    public XmlNode SaveFull(XmlDocument doc)
    {
      XmlNode ret = doc.CreateElement(XmlName);
      // An undeclared variable that a program uses has no value to save.
      XmlNode valueNode = Value?.Save(doc);
      if (valueNode != null)
      {
        ret.AppendChild(valueNode);
      }

      return ret;
    }

    public void DebugVar(object var)
    {
      currentValue = var;
    }

    public object Debug()
    {
      return null;
    }

    internal void VariableRemoved()
    {
      variables--;
    }

    internal void VariableAdded()
    {
      variables++;
    }

    /// <summary>
    /// IsUsed is true only while adds outnumber removes.
    /// </summary>
    private int variables = 0;
    public bool IsUsed
    {
      get
      {
        return variables > 0;
      }
    }
  }
}
