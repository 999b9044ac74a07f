/*
 * Shared types for asking, by callback, for a holder gripper's X, Y and Z coordinates.
 */
using System;

namespace Common
{
    public class QueryDataToken { }

    public record HolderGripperCoor(Double X, Double Y, Double Z);

    public delegate void QueryHolderGripperCoorCallback(HolderGripperCoor coor, QueryDataToken queryToken);
}
