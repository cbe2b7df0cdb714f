namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// A project's data. All of Project's accessors return this one object.
    /// </summary>
    public sealed class ImageData : DeviceConfig
    {
        internal ImageData(Project project, ProductModel model, Dimensions version)
            : base(project, model, version)
        {
        }
    }
}
