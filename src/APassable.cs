/*
 * Adds no members to the base model, but inherits its ToJson method.
 */
namespace MaterialButton
{
    public class APassable : AModel
    {

    }
}
