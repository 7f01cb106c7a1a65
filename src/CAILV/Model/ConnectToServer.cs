/*
 * Declares the internal ConnectToServer class in the model namespace; it has no fields or methods.
 */
namespace CAILV.Model
{
    class ConnectToServer
    {
    }
}
