// ReSharper disable once CheckNamespace

public class FeatureSupport {
    /// <summary>
    /// Each query here returns false; a subclass overrides a method to report that capability as
    /// present.
    /// </summary>
    public virtual bool IsFeatureOneSupported() {
        return false;
    }

    public virtual bool HasMainGroupValue() {
        return false;
    }

    public virtual bool HasAltGroup() {
        return false;
    }

    public virtual bool HasOneTouchCalls() {
        return false;
    }
}
