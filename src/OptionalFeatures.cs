// ReSharper disable once CheckNamespace

public class OptionalFeatures {
    /// <summary>
    /// All three queries return false here; a subclass overrides one to switch that option on.
    /// </summary>
    public virtual bool HasEnableSwitch() {
        return false;
    }

    public virtual bool HasTimeout() {
        return false;
    }

    public virtual bool IsExtraFeatureThreeSupported() {
        return false;
    }
}
