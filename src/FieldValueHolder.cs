/// <summary>
/// Holds a reflected field together with an object value and a tag, reports its kind as Field, and
/// supports copying only from other Field-kind nodes.
/// </summary>
internal sealed class FieldValueHolder : UnsupportedValue {
  private object value;
  private System.Reflection.FieldInfo field;

  public object GetValue() {
    return value;
  }
  public void SetValue(object value) {
    this.value = value;
  }
  public System.Reflection.FieldInfo GetField() {
    return field;
  }
  public void SetField(System.Reflection.FieldInfo value) {
    field = value;
  }
  [System.Runtime.CompilerServices.SpecialName]
  public override ItemKind GetKind() {
    return ItemKind.Field;
  }
  /// <summary>
  /// The tag is copied before the kind is checked, so a non-Field source still overwrites the tag
  /// before ArgumentOutOfRangeException is thrown.
  /// </summary>
  public override ValueNode CopyFrom(ValueNode source) {
    this.SetTag(source.GetTag());
    switch (source.GetKind()) {
      case ItemKind.Field: {
        FieldValueHolder holder = (FieldValueHolder) source;
        this.SetValue(holder.GetValue());
        this.SetField(holder.GetField());
        break;
      }
      default: {
        throw new System.ArgumentOutOfRangeException();
      }
    }
    return this;
  }
  /// <summary>
  /// The copy refers to the same value object and FieldInfo as this holder.
  /// </summary>
  public override ValueNode Clone() {
    FieldValueHolder copy = new FieldValueHolder();
    copy.SetValue(value);
    copy.SetField(field);
    copy.SetTag(this.GetTag());
    return copy;
  }
}
