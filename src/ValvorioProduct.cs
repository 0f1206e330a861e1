/// <summary>
/// A product of the store's catalog.
/// </summary>
public class ValvorioProduct {

    public string id;

    public ValvorioProduct(string _id) {
        id = _id;
    }
}
