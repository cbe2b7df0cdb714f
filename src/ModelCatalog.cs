/*
 * Builds one ProductModel when the type is first used, from decoded strings and four dialog sizes,
 * and serves it both as the default and as the sole entry of the model list; lookups match
 * ModelCode with ordinal string equality.
 */
using System.Text;

public static class ModelCatalog
{
    private static ProductModel[] m_Models;

    private static ProductModel m_DefaultModel;

    static ModelCatalog()
    {
        string productName = StringDecoder.GetString(1914264127);
        string modelCode = StringDecoder.GetString(1914264105);
        string productCode = StringDecoder.GetString(1914264536);
        Dimensions[] sizes = new Dimensions[]
        {
            DialogSizes.GetLargeSize(),
            DialogSizes.GetMediumSize(),
            DialogSizes.GetSmallSize(),
            DialogSizes.GetMaximumSize()
        };
        ModelCatalog.m_DefaultModel = new ProductModel(productName, modelCode, productCode, sizes);
        // The array holds the same instance as the default, so FindModel returns that very object
        // for its code.
        ModelCatalog.m_Models = new ProductModel[]
        {
            ModelCatalog.m_DefaultModel
        };
    }

    public static ProductModel[] GetModels()
    {
        return ModelCatalog.m_Models;
    }

    public static ProductModel GetDefaultModel()
    {
        return ModelCatalog.m_DefaultModel;
    }

    /// <summary>
    /// Returns null when no model's code matches, and HasModel below answers the same question as a
    /// bool.
    /// </summary>
    internal static ProductModel FindModel(string modelCode)
    {
        foreach (ProductModel model in ModelCatalog.GetModels())
        {
            if (model.ModelCode == modelCode)
            {
                return model;
            }
        }
        return null;
    }

    internal static bool HasModel(string modelCode)
    {
        foreach (ProductModel model in ModelCatalog.GetModels())
        {
            if (model.ModelCode == modelCode)
            {
                return true;
            }
        }
        return false;
    }
}
