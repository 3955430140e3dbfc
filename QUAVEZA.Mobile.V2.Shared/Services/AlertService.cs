/*
 * Holds no members; the tests expect one instance shared by all scopes.
 */
namespace QUAVEZA.Mobile.V2.Shared.Services;

public class AlertService
{
}
