/*
 * Delegate type taking a tab index, a direction and a keyboard flag, and returning a bool.
 */
using System;

namespace QuabeVo.Flow
{
    public delegate bool GUIFlowControl(int controlTabIndex, Boolean direction, Boolean keyboard);
}
