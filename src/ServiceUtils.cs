namespace XsltDbClient {
    static class ServiceUtils {
        /// <summary>
        /// A client for the portal's XSLT modules; null while no portal address is set.
        /// </summary>
        public static RichXmlClient CreateClient(string portal, string username, string password) {
            if (string.IsNullOrEmpty(portal)) {
                return null;
            }
            return new RichXmlClient(portal, username, password);
        }
    }
}
