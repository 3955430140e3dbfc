/*
 * Supplies device location to shared code through ILocationService, using MAUI's Permissions and
 * Geolocation APIs. GetCurrentLocationAsync first checks the when-in-use location permission and
 * requests it if it is missing. It then asks for a medium-accuracy fix with a 15-second timeout.
 * Every outcome, exceptions included, becomes a LocationResult whose IsSuccess and ErrorMessage
 * tell the caller what happened.
 */
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.ApplicationModel;
using QUAVEZA.Mobile.V2.Shared.Services.Interfaces;

namespace QUAVEZA.Mobile.V2.Services;

public class MauiLocationService : ILocationService
{
    public async Task<LocationResult> GetCurrentLocationAsync()
    {
        try
        {
            // Check if location permission is granted
            if (!await IsLocationPermissionGrantedAsync())
            {
                // Request permission
                if (!await RequestLocationPermissionAsync())
                {
                    // Reached only when the permission was missing and the request did not end in
                    // Granted, so no location lookup is attempted.
                    return new LocationResult
                    {
                        IsSuccess = false,
                        ErrorMessage = "Location permission is required to get current location"
                    };
                }
            }

            // Get current location with medium accuracy
            var request = new GeolocationRequest
            {
                DesiredAccuracy = GeolocationAccuracy.Medium,
                Timeout = TimeSpan.FromSeconds(15)
            };

            // A null result, meaning no fix was obtained, is not an exception. It falls through to
            // the failure result below.
            var location = await Geolocation.GetLocationAsync(request);

            if (location != null)
            {
                // A missing accuracy is reported as 0. Timestamp keeps only the DateTime part of
                // the DateTimeOffset and drops its offset.
                return new LocationResult
                {
                    IsSuccess = true,
                    Latitude = location.Latitude,
                    Longitude = location.Longitude,
                    Accuracy = location.Accuracy ?? 0,
                    Timestamp = location.Timestamp.DateTime
                };
            }

            return new LocationResult
            {
                IsSuccess = false,
                ErrorMessage = "Unable to get current location. Please ensure location services are enabled."
            };
        }
        catch (FeatureNotSupportedException)
        {
            // Each specific exception type maps to a fixed message. Any other exception reaches
            // the last handler, which puts its Message text into the error.
            return new LocationResult
            {
                IsSuccess = false,
                ErrorMessage = "Location services are not supported on this device"
            };
        }
        catch (FeatureNotEnabledException)
        {
            return new LocationResult
            {
                IsSuccess = false,
                ErrorMessage = "Location services are disabled. Please enable them in device settings"
            };
        }
        catch (PermissionException)
        {
            return new LocationResult
            {
                IsSuccess = false,
                ErrorMessage = "Location permission was denied. Please grant location permission in app settings"
            };
        }
        catch (Exception ex)
        {
            return new LocationResult
            {
                IsSuccess = false,
                ErrorMessage = $"Error getting location: {ex.Message}"
            };
        }
    }

    public async Task<bool> IsLocationPermissionGrantedAsync()
    {
        try
        {
            // Only checks the status and shows no prompt. Any status other than Granted, such as
            // Denied or Unknown, gives false, and so does any exception.
            var permissionStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
            return permissionStatus == PermissionStatus.Granted;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public async Task<bool> RequestLocationPermissionAsync()
    {
        try
        {
            // May show the system permission prompt. An exception here is reported as false, which
            // GetCurrentLocationAsync turns into its permission-required message.
            var permissionStatus = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            return permissionStatus == PermissionStatus.Granted;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
