/*
 * Tests the Editor factory methods. Each factory gives a fixed pair of editor kind and value type,
 * and keeps the limits or format passed to it. ValidValues is built without nulls and stays null
 * when nothing is left.
 */
using AtDataModel;

namespace AtDataModel.Tests;

public class EditorTests
{
    /// <summary>
    /// Each row holds a factory's editor with its expected EditorsType and ValueType; the integer
    /// number editor and the plain combo and list boxes use Int64.
    /// </summary>
    public static TheoryData<Editor, EditorsTypes, ValueTypes> Factories => new()
    {
        { Editor.CreateCommonTextEditor(), EditorsTypes.TextBox, ValueTypes.String },
        { Editor.CreateCommonNumberEditorIntValue(), EditorsTypes.TextBox, ValueTypes.Int64 },
        { Editor.CreateCommonNumberEditorDoubleValue(), EditorsTypes.TextBox, ValueTypes.Double },
        { Editor.CreateCommonDateTimeEditor(), EditorsTypes.TextBox, ValueTypes.DateTime },
        { Editor.CreateCommonComboBox(), EditorsTypes.ComboBox, ValueTypes.Int64 },
        { Editor.CreateCommonComboBoxStringValue(), EditorsTypes.ComboBox, ValueTypes.String },
        { Editor.CreateCommonListBox(), EditorsTypes.ListBox, ValueTypes.Int64 },
        { Editor.CreateCheckbox(), EditorsTypes.CheckBox, ValueTypes.Boolean },
        { Editor.CreateCommonPasswordEditor(), EditorsTypes.PasswordBox, ValueTypes.String },
        { Editor.CreateCommonTimespanEditor(), EditorsTypes.TimeSpan, ValueTypes.TimeSpan },
        { Editor.CreateCommonFileSelector(), EditorsTypes.FileSelector, ValueTypes.String },
    };

    [Theory]
    [MemberData(nameof(Factories))]
    public void Factory_GivesItsEditorAndValueType(Editor editor, EditorsTypes editorType, ValueTypes valueType)
    {
        Assert.Equal(editorType, editor.EditorsType);
        Assert.Equal(valueType, editor.ValueType);
    }

    [Fact]
    public void Factories_KeepLimitsAndFormat()
    {
        var text = Editor.CreateCommonTextEditor(1, 20);
        var number = Editor.CreateCommonNumberEditorDoubleValue(-5, 5);
        var date = Editor.CreateCommonDateTimeEditor("dd.MM.yyyy");

        // Limits come back as long values, including the double editor's -5 and 5.
        Assert.Equal((1L, 20L), (text.MinLimit, text.MaxLimit));
        Assert.Equal((-5L, 5L), (number.MinLimit, number.MaxLimit));
        Assert.Equal("dd.MM.yyyy", date.Format);
        // Without arguments, the limits stay null.
        Assert.Null(Editor.CreateCommonNumberEditorIntValue().MinLimit);
    }

    [Fact]
    public void ValidValues_DropNullsAndStayNullWhenEmpty()
    {
        // Nulls are dropped but duplicates are kept, so ("a", null, "a") gives two entries.
        Assert.Equal(new object[] { "a", "a" }, Editor.CreateCommonComboBoxStringValue("a", null, "a").ValidValues);
        // With no values at all, ValidValues is null rather than an empty list.
        Assert.Null(Editor.CreateCommonComboBox().ValidValues);
        // The builder drops a null valid value in the same way.
        Assert.Equal(new object[] { 1L }, Editor.CreateBuilder().WithValidValue(null).WithValidValue(1L).Build().ValidValues);
    }
}
