/*
 * Main-scene service that adds nothing to MainServiceBase and inherits all its behaviour.
 */
using UnityEngine;

namespace View
{
    public class MainSceneService : MainServiceBase
    {

    }
}
