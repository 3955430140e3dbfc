/*
 * Implements IAuthenticationService with no members; the tests expect one instance per scope.
 */
using QUAVEZA.Mobile.V2.Shared.Services.Interfaces;

namespace QUAVEZA.Mobile.V2.Shared.Services;

public class AuthenticationService : IAuthenticationService
{
}
