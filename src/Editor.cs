/*
 * Describes how a value is edited: control kind, value type, optional valid values, format and
 * limits. Instances are immutable. They come from the fluent Builder, whose Build calls the
 * private constructor, while static factories preset common combinations and the parameterless
 * constructor gives a string text box.
 */
namespace AtDataModel;

public sealed class Editor
{
   /// <summary>
   /// Passes zero for both limits and a null format, whereas a Builder with no limits set builds an
   /// editor whose limits are null.
   /// </summary>
   public Editor() : this(EditorsTypes.TextBox, ValueTypes.String)
   {}

   public readonly string Format = "";   // formatter for string (not mandatory, default value is null)

   public readonly Int64? MinLimit = 0;
   public readonly Int64? MaxLimit = 0;

   private Editor(EditorsTypes editorType = EditorsTypes.TextBox, ValueTypes valueType = ValueTypes.String, IReadOnlyList<object>? validValues = null,
      string? format = null, Int64? minLimit = 0, Int64? maxLimit = 0)
   {
      EditorsType = editorType;
      ValueType = valueType;
      ValidValues = validValues;
      Format = format;
      MinLimit = minLimit;
      MaxLimit = maxLimit;
   }
   
   public readonly EditorsTypes EditorsType;
   public readonly ValueTypes  ValueType;
   public IReadOnlyList<object>? ValidValues
   {
      get;
   }

   /// <summary>
   /// Each factory below starts from a new builder, so they share no state.
   /// </summary>
   public static Builder CreateBuilder()
   {
      return new Builder();
   }
   public static Editor CreateCommonTextEditor(Int64? minLength = null, Int64? maxLength = null)
   {
      return CreateBuilder().WithType(EditorsTypes.TextBox).WithValue(ValueTypes.String).HasMinLimit(minLength)
                                       .HasMaxLimit(maxLength).Build();
   }

   public static Editor CreateCommonNumberEditorIntValue(Int64? min = null, Int64? max = null)
   {
      return CreateBuilder().WithType(EditorsTypes.TextBox).WithValue(ValueTypes.Int64).HasMinLimit(min).HasMaxLimit(max)
                                       .Build();
   }
   
   public static Editor CreateCommonNumberEditorDoubleValue(Int64? min = null, Int64? max = null)
   {
      return CreateBuilder().WithType(EditorsTypes.TextBox).WithValue(ValueTypes.Double).HasMinLimit(min).HasMaxLimit(max)
                                       .Build();
   }
   public static Editor CreateCommonDateTimeEditor(string? format = null)
   {
      return CreateBuilder().WithType(EditorsTypes.TextBox).WithValue(ValueTypes.DateTime).HasFormat(format).Build();
   }
   /// <summary>
   /// Values pass through WithValidValues, so nulls are dropped and a call with no arguments leaves
   /// ValidValues null.
   /// </summary>
   public static Editor CreateCommonComboBox(params object?[] validValues)
   {
      return CreateBuilder().WithType(EditorsTypes.ComboBox).WithValue(ValueTypes.Int64).WithValidValues(validValues)
                                       .Build();
   }
   
   public static Editor CreateCommonComboBoxStringValue(params object?[] validValues)
   {
      return CreateBuilder().WithType(EditorsTypes.ComboBox).WithValue(ValueTypes.String).WithValidValues(validValues)
                                       .Build();
   }

   public static Editor CreateCommonListBox(params object?[] values)
   {
      return CreateBuilder().WithType(EditorsTypes.ListBox).WithValue(ValueTypes.Int64).WithValidValues(values).Build();
   }

   public static Editor CreateCheckbox()
   {
      return CreateBuilder().WithType(EditorsTypes.CheckBox).WithValue(ValueTypes.Boolean).Build();
   }

   public static Editor CreateCommonPasswordEditor()
   {
      return CreateBuilder().WithType(EditorsTypes.PasswordBox).WithValue(ValueTypes.String).Build();
   }   
   public static Editor CreateCommonTimespanEditor()
   {
      return CreateBuilder().WithType(EditorsTypes.TimeSpan).WithValue(ValueTypes.TimeSpan).Build();
   }

    public static Editor CreateCommonFileSelector()
   {
      return CreateBuilder().WithType(EditorsTypes.FileSelector).WithValue(ValueTypes.String).Build();
   }
   

   /// <summary>
   /// Each With/Has method overwrites one setting and returns the same builder for chaining; limits
   /// that are never set stay null.
   /// </summary>
   public class Builder
   {
      private EditorsTypes  _editorType = EditorsTypes.TextBox;
      private ValueTypes    _valueType = ValueTypes.String;
      private List<object>? _validValues = null;
      private string?       _format = null;

      private Int64? _minLimit;
      private Int64? _maxLimit;

      /// <summary>
      /// Passes the builder's own list, not a copy, so later WithValidValues calls on the same
      /// builder also change the built editor's ValidValues.
      /// </summary>
      public Editor Build()
      {
         return new Editor(_editorType, _valueType, _validValues, _format,
                           _minLimit, _maxLimit);
      }

      public Builder WithType(EditorsTypes type)
      {
         _editorType = type;
         return this;
      }
      public Builder WithValue(ValueTypes type)
      {
         _valueType = type;
         return this;
      }
      public Builder HasMaxLimit(Int64? limit)
      {
         _maxLimit = limit;
         return this;
      }   
      public Builder HasMinLimit(Int64? limit)
      {
         _minLimit = limit;
         return this;
      } 
      public Builder HasFormat(string? format)
      {
         _format = format;
         return this;
      }
      /// <summary>
      /// The single argument is wrapped in a one-element array; for null this still creates the
      /// list, so ValidValues becomes empty rather than null.
      /// </summary>
      public Builder WithValidValue(object? value)
      {
         return WithValidValues(value);
      }

      public Builder WithValidValues(params object?[]? values)
      {
         // A null or empty array returns early and leaves any existing list, or its absence, as it
         // was.
         if (values is null || values.Length == 0)
            return this;

         // The list is created once and then appended to, so repeated calls accumulate; duplicates
         // stay and nulls are dropped, e.g. ("a", null, "a") adds "a" twice.
         _validValues ??= new List<object>();
         foreach (var v in values)
         {
            if (v is not null)
               _validValues.Add(v);
         }

         return this;
      }
   }
}
