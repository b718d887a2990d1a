// Stands in for the StoreKitProduct of the Prime31-style StoreKit plug-in (iOS in-app purchase):
// a product as the App Store describes it. No store is reached here, so no product list ever
// arrives and nothing can be bought.
public class StoreKitProduct
{
    public string productIdentifier;
    public string price;
    public string currencySymbol;
}
