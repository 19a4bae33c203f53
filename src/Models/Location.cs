/*
 * A location row: its key and a latitude and longitude.
 */
namespace CyneLia.Models
{

    public class Location
    {
          public int LocationID { get; set; }
          public double Latitude { get; set; }
          public double Longitude { get; set; }
    }
}
