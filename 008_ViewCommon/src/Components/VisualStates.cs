/*
 * Names the busy-status and visibility state groups and their states as constants, so callers use
 * matching strings.
 */
namespace View.Common.Components
{
	internal static class VisualStates
	{
		public const string GroupBusyStatus = "BusyStatusStates";
		public const string StateBusy = "Busy";
		public const string StateIdle = "Idle";

		public const string GroupVisibility = "VisibilityStates";
		public const string StateVisible = "Visible";
		public const string StateHidden = "Hidden";
	}
}
