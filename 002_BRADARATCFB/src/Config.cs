/*
 * Declares an empty Config class with no members or behaviour.
 */
namespace BRADARA.TCFB
{
    public class Config
    {
    }
}
