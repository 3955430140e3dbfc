/*
 * Declares an interface with no members, which AuthenticationService implements.
 */
namespace QUAVEZA.Mobile.V2.Shared.Services.Interfaces;

public interface IAuthenticationService
{
}
