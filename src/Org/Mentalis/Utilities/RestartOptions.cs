/*
 * Names restart actions with integer codes; Suspend and Hibernate take negative values.
 */
namespace Org.Mentalis.Utilities {
	public enum RestartOptions {
		LogOff = 0, 
		PowerOff = 8,
		Reboot = 2,
		ShutDown = 1,
		Suspend = -1,
		Hibernate = -2
	}
}
