/// <summary>
/// Lazily creates one shared instance and returns it from GetInterface; the private constructor
/// blocks other instances, and shopKindType starts at 1.
/// </summary>
public class OpenShopKindWindows {
    private static OpenShopKindWindows shop;
    public int shopKindType = 1;
    private OpenShopKindWindows()
    {
        
    }
    public static OpenShopKindWindows GetInterface()
    {
        if (shop== null)
        {
            shop = new OpenShopKindWindows();
        }
        return shop;
    }
}
