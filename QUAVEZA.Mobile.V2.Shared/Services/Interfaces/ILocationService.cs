/*
 * Declares the location contract: checking and requesting permission, and asking for the current
 * position as a LocationResult whose IsSuccess tells whether the coordinates or ErrorMessage
 * apply.
 */
namespace QUAVEZA.Mobile.V2.Shared.Services.Interfaces;

public interface ILocationService
{
    Task<LocationResult> GetCurrentLocationAsync();
    Task<bool> IsLocationPermissionGrantedAsync();
    Task<bool> RequestLocationPermissionAsync();
}

public class LocationResult
{
    public bool IsSuccess { get; set; }
    public string? ErrorMessage { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double Accuracy { get; set; }
    public DateTime Timestamp { get; set; }
}
