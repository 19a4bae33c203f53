using System.Data.Entity;

namespace CyneLia.Models
{
    /// <summary>
    /// Entity framework context on the connection string MyDatabaseEntities. The schema is made
    /// from App_Data/MyDatabase.sql, so no database initializer runs.
    /// </summary>
    public class MyDatabaseEntities : DbContext
    {
        static MyDatabaseEntities()
        {
            Database.SetInitializer<MyDatabaseEntities>(null);
        }

        public MyDatabaseEntities()
            : base("name=MyDatabaseEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            //A user's phone profiles are the ones whose ProfileUserID is the user's key
            modelBuilder.Entity<User>().HasMany(x => x.PhoneProfiles).WithRequired().HasForeignKey(x => x.ProfileUserID);
        }

        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<PhoneProfile> PhoneProfiles { get; set; }
        public virtual DbSet<Location> Locations { get; set; }
    }
}
