namespace BrimerelFisher.Xcalibur.AppLibrary
{
    public static class ProductNameExtensions
    {
        /// <summary>
        /// Cuts any name containing a listed product down to that product, e.g. "Proteome
        /// Discoverer 2.5" becomes "Proteome Discoverer".
        /// </summary>
        public static string ToPureProductName(this string productName)
        {
            var products = new[] { "Compound Discoverer", "Proteome Discoverer" };
            var pureName = productName;
            foreach (var product in products)
            {
                if (productName.Contains(product))
                {
                    pureName = product;
                    break;
                }
            }

            return pureName;
        }
    }
}
