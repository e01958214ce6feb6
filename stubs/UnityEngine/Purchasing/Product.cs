// Stand-in for Unity IAP's UnityEngine.Purchasing.Product, ProductDefinition and ProductMetadata
// (the host engine is not rebuilt): plain data of a store product. No store is reached and
// nothing is ever paid; a product exists only when the host or a test makes one to report a
// purchase it chose to let succeed.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public ProductDefinition(string storeSpecificId)
        {
            this.storeSpecificId = storeSpecificId;
        }

        public string storeSpecificId { get; private set; }
    }

    public class ProductMetadata
    {
        public ProductMetadata(string description, string currencyCode, decimal localizedPrice)
        {
            localizedDescription = description;
            isoCurrencyCode = currencyCode;
            this.localizedPrice = localizedPrice;
        }

        public string localizedDescription { get; private set; }

        public string isoCurrencyCode { get; private set; }

        public decimal localizedPrice { get; private set; }
    }

    public class Product
    {
        public Product(ProductDefinition definition, ProductMetadata metadata, string receipt, string transactionID)
        {
            this.definition = definition;
            this.metadata = metadata;
            this.receipt = receipt;
            this.transactionID = transactionID;
        }

        public ProductDefinition definition { get; private set; }

        public ProductMetadata metadata { get; private set; }

        public string receipt { get; private set; }

        public string transactionID { get; private set; }
    }
}
