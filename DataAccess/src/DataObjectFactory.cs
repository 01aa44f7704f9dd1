namespace DataAccess {
    public static class DataObjectFactory {
        /// <summary>
        /// The name of the connection string in the application's App.config.
        /// </summary>
        private const string ConnectionStringName = "Heimdall";

        public static HeimdallContext CreateContext() {
            return new HeimdallContext("name=" + ConnectionStringName);
        }
    }
}
