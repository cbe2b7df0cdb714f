namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// A project: one model's data. Its accessors are the names the callers use for the one data
    /// object.
    /// </summary>
    public sealed class Project
    {
        private readonly ImageData data;

        private Project(ProductModel model, Dimensions version)
        {
            data = new ImageData(this, model, version);
        }

        /// <summary>
        /// Builds every section for the model and version. A new project (isNew) starts with one
        /// item in each list; a project to be read from a file or the radio starts empty.
        /// </summary>
        public static Project Create(ProductModel model, Dimensions version, bool isNew)
        {
            Project project = new Project(model, version);
            if (isNew)
            {
                project.data.AddDefaults();
            }
            return project;
        }

        public ImageData GetData()
        {
            return data;
        }

        public ImageData GetImage()
        {
            return data;
        }

        public ImageData GetRepository()
        {
            return data;
        }

        public ImageData GetSettings()
        {
            return data;
        }

        public ImageData GetCapabilities()
        {
            return data;
        }
    }
}
