namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
	/// <summary>
	/// This enum defines signal group colors.
	/// </summary>
	public enum SignalGroupColorsDb
	{
		/// <summary>
		/// No Information
		/// Engine provides no status information regarding traffic signals in current sequence.
		/// </summary>
		NoInformation = 0,

		/// <summary>
		/// Green - default action when not defined.
		/// Traffic signal is green
		/// </summary>
		Green = 1,

		/// <summary>
		/// Amber
		/// Traffic signal is amber
		/// </summary>
		Amber = 2,

		/// <summary>
		/// Red - default action when not defined.
		/// Traffic signals is red
		/// </summary>
		Red = 3,

		/// <summary>
		/// Green - bus moves forward
		/// Traffic signal is green. Bus has passed check-point and will not be removed from priority list. 
		/// Does not apply for transition from check-in to check-out.
		/// </summary>
		PreGreen = 4,

		/// <summary>
		/// Red Amber - move stopped bus out of queue
		/// Traffic signal is amber. Bus has reached early start point and will be removed from queue 
		/// (all legs are cleared of such buses). Does not apply for transition from check-in to check-out.
		/// </summary>
		PreAmber = 5,

		/// <summary>
		/// AmberFlashing - about to enter yellow change
		/// Traffic signals is transitioning from green to red but is currently flashing amber.
		/// </summary>
		AmberFlashing = 6,

		/// <summary>
		/// GreenFlashing - about to leave green in pedestrian phase
		/// Traffic signals is transitioning from green to red but is currently flashing amber.
		/// </summary>
		GreenFlashing = 7,

		/// <summary>
		/// Dark
		/// To distinguish between Red and Dark
		/// </summary>
		Dark = 8,

		/// <summary>
		/// Amber and red set together.
		/// </summary>
		RedAmber = 10,

		/// <summary>
		/// In main phase and amber and when no min green pedestrian or priority request - indication of 'min green' part of main green - rhs balance
		/// </summary>
		MinimumGreen = 11,

		/// <summary>
		/// Green - indication of 'rest in green' part of main green - lhs balance
		/// Traffic signal is green. Same as Green, but indicates receiving service not because of request, but because of reservation.
		/// Note that parking of vehicle on loop produces end of min green condition and transition to RestGreen.
		/// </summary>
		RestGreen = 12,

		/// <summary>
		/// Green - indication of green extension (minor road)
		/// Traffic signal is green - same as green but indicates that receiving service has been extended
		/// </summary>
		GreenExtension = 13,

		/// <summary>
		/// Droped green 'past end' or 'yield'
		/// </summary>
		PastEndGreen = 14,

		/// <summary>
		/// All Red at end of Intergreen
		/// Traffic signal is red and all conflicting traffic signals are also red (intergreen).
		/// </summary>
		RedClearMinimumRed = 15,

		/// <summary>
		/// red not at end of intergreen but 'holding' at end of cycle (Can not be returned from engine).
		/// </summary>
		RestRed = 16,

		/// <summary>
		/// red waiting for start at the end of intergreen - [OMC SWITCHING POINT] (not stopping priority)
		/// Traffic signals is red but will not cross check-point if engine becomes operational again. 
		/// This state will correspond with request time out period.
		/// </summary>
		RedWithRequest = 17,

		/// <summary>
		/// Same as RedWithRequest but also applies to requesters with higher priority level (massTransit, schal, etc).
		/// </summary>
		RedWithPrivilege = 18,

		/// <summary>
		/// red waiting for start at the end of intergreen - [OMC SWITCHING POINT] (from privileged vehicle)
		/// Traffic signals is red but will not cross check-point if engine becomes operational again. 
		/// This state will correspond to client introduced privilege timeout after which signal will return to 'RedWithPrivilege' state.
		/// </summary>
		RedPrivilege = 19,

		/// <summary>
		/// red showing stopping priority - red because of stopping priority
		/// Traffic signal is red and because timing plan is paused, will not show any status past this point.
		/// </summary>
		RedStopping = 20,

		/// <summary>
		/// Start/Stop intersal in Temporary Priority Escort (when returning to control plan ) (non existing in node/pport)
		/// </summary>
		StartStopInterval = 21,

		/// <summary>
		/// Special new colors to support AMBER TYPE and FYA for LFB -only for setting (not existing colors in NODE/PPORT)
		/// </summary>
		Special1 = 22,

		/// <summary>
		/// Same as Special1 for set
		/// </summary>
		Special2 = 23,

		/// <summary>
		/// Disabled - Takes into account all red time (for set calls only). Basicaly set the color to red (no green, amber)
		/// </summary>
		Disabled = 24, //means that color should be disabled and pending ped should be cleared (state should be set to default ~ red)
		
		/// <summary>
		/// RedFlashing - Traffic signal is red and not working correctly
		/// </summary>
		RedFlashing = 25,
		
		/// <summary>
		/// Startup1 - Traffic signal is standby and is going to start soon
		/// </summary>
		Startup1 = 26, //means that signal group is going to start in amber (controller’s restart)
		
		/// <summary>
		/// Startup2 - Traffic signal is standby and is going to start soon
		/// </summary>
		Startup2 = 27, //means that signal group is going to start in all red (controller’s restart)
		
		/// <summary>
		/// Startup3 - Traffic signal is standby and is going to start soon
		/// </summary>
		Startup3 = 28,  //means that signal group is going to start in green (controller’s restart)

		/// <summary>
		/// Red - Device will not perform green service because of missing call or stopping priority.
		/// Traffic signal red, but will not receive green once it becomes green. 
		/// Applicable only for westermann MINOS and Dambach trafic engine. 
		/// For MAT and yunex specific phase, calls are not required to be in specific order in implementation through canoe. 
		/// </summary>
		RestRedNoStart = 29,

		/// <summary>
		/// Red - Device will not perform green service because of missing intergreen end or checkpoint for downstream controller.
		/// Traffic signal red, but will not receive green once it becomes green. 
		/// Applicable only for westermann MINOS and Dambach trafic engine. 
		/// For MAT and yunex specific phase, calls are not required to be in specific order in implementation through canoe.
		/// In case of missing checkpoint down-stream with westermann MINOS and Dambach (when phase call is on), 
		/// the device will transit to RedReservation, but will not receive service. 
		/// </summary>
		RedReservation = 30,

		/// <summary>
		/// Red - Device will not perform green service because of missing call or checkpoint for downstream controller. 
		/// Device will advance to green, but will not be given service and will transit back to Red within less than 5 seconds. 
		/// If global call is registered, it won’t wait for the second call (phase call) and won’t transit back to Red after 5 seconds.
		/// Traffic signal is red. Signal group after 5 seconds is kept in fixed 'StopAndRemain' state. 
		/// Wait for a wake-up call or a cycle transit failure when all phases are served once. 
		/// Only Safeintersections (a brand of Intelight HD-ATC) haves private request (call) with a lower priority. 
		/// </summary>
		RedRequestNoStart = 31,

		/// <summary>
		/// Max Minimum Green in main phase and amber and when no min green pedestrian or priority request - 
		/// indication of 'min green' part of main green - rhs balance
		/// Traffic signal is max Minimum Green.
		/// </summary>
		MaxMinimumGreen = 32,

		/// <summary>
		/// The Extension Healthy of Green Extension - lhs balance.
		/// Traffic signal is Green Extension Healthy.
		/// </summary>
		GreenExtensionIntergreen = 33,

		/// <summary>
		/// Variable Past End Green or Variable Yield Green.
		/// Traffic signal is Past End Green.
		/// </summary>
		VariablePastEndGreen = 34,

		/// <summary>
		/// Variable Yellow. Only Westermann MINOS supports VariableYellow colors.
		/// </summary>
		VariableYellow = 35,
	}
}
