/*
 * Maps guest records to a MySQL database through Entity Framework Core. GetContext lazily builds
 * one shared instance from the application config's connection string and creates the schema the
 * first time it runs. OnConfiguring supplies a built-in connection only when the context is made
 * without options.
 */
using GuestControlSys_GUI.Models;
using Microsoft.EntityFrameworkCore;

namespace GuestControlSys_GUI
{
    public class AppContext : DbContext
    {
        private static AppContext context;
        public DbSet<GuestModel> Guests { get; set; }

        public AppContext()
        {

        }
        public AppContext(DbContextOptions options) : base(options)
        {

        }
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Options from GetContext arrive through the second constructor already configured, so
            // its connection string wins over the built-in one below.
            if (optionsBuilder.IsConfigured)
            {
                return;
            }
            optionsBuilder.UseMySql("Server=localhost;Database=entryaccessdb;Uid=root;Pwd=;",
                ServerVersion.AutoDetect("Server=localhost;Database=entryaccessdb;Uid=root;Pwd=;"));
        }

        public static AppContext GetContext()
        {
            if(context == null)
            {
                var connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["acccontroldb"].ConnectionString;
                var optionsBuilder = new DbContextOptionsBuilder<AppContext>().UseMySql(connectionString, ServerVersion.AutoDetect(connectionString));
                context = new AppContext(optionsBuilder.Options);
                // Creates the database and tables if they are absent; this runs once, since later
                // calls return the cached instance.
                context.Database.EnsureCreated();
            }
            return context;
        }
    }
}
