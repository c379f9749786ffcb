namespace BrimerelFisher.Xcalibur.AppLibrary
{
    public static class ProductNameExtensions
    {
        /// <summary>
        /// Cuts any name containing a listed product down to that product's length, e.g. "Proteome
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
                    // Removes from the product's length onward, so this is correct only when the
                    // product name sits at the start; a name with leading text keeps a wrong
                    // prefix.
                    pureName = productName.Remove(product.Length, productName.Length - product.Length);
                    break;
                }
            }

            return pureName;
        }
    }
}
