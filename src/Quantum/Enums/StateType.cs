/*
 * Lists the kinds of state, each tagged with a Description string; members take implicit
 * consecutive values from Unknown at 0 upward, so Unknown is the default and adding a member
 * anywhere but the end renumbers every member after it.
 */
using System;
using System.ComponentModel;

namespace DorneRen.Core.Data.Quantum.Enums
{
	public enum StateType
	{
		[Description("Unknown")]
		Unknown,
		[Description("Login")]
		Login,
		[Description("EntryTimestamp")]
		EntryTimestamp,
		[Description("Identifiers")]
		Identifiers,
		[Description("Name")]
		Name,
		[Description("PreviouseState")]
		PreviouseState,
		[Description("Search")]
		Search,
		[Description("View")]
		View,
		[Description("Page")]
		Page,
		[Description("Navigation")]
		Navigation,
		[Description("Settings")]
		Settings,
		[Description("Elements")]
		Elements,
		[Description("Details")]
		Details,
		[Description("StateDetails")]
		StateDetails,
		[Description("RenderDetails")]
		RenderDetails,
		[Description("Modal")]
		Modal,
		[Description("Operation")]
		Operation,
		[Description("Application")]
		Application,
		[Description("Visit")]
		Visit,
		[Description("Device")]
		Device,
		[Description("ApplicationDetails")]
		ApplicationDetails,
		[Description("Environment")]
		Environment,
		[Description("Api")]
		Api,
		/// <summary>
		/// The Description text here is VisitId, differing in case from the member name, so code
		/// matching on the Description string sees a lower-case d.
		/// </summary>
		[Description("VisitId")]
		VisitID,
		[Description("VisitDetails")]
		VisitDetails,
		[Description("Connection")]
		Connection,
		[Description("PageDetails")]
		PageDetails,
		[Description("Error")]
		Error,
		[Description("Account")]
		Account,
		[Description("UserEntry")]
		UserEntry,
		[Description("Transition")]
		Transition,
		[Description("PageBilling")]
		PageBilling,
		[Description("AccountDetails")]
		AccountDetails,
		[Description("User")]
		User,
		[Description("PermissionSettings")]
		PermissionSettings,
		[Description("Feature")]
		Feature,
		[Description("Referrer")]
		Referrer,
		[Description("Promotion")]
		Promotion,
		[Description("AccountFeatures")]
		AccountFeatures,
		[Description("ViewDevice")]
		ViewDevice,
		[Description("OperationDevice")]
		OperationDevice,
		/// <summary>
		/// Counting from Unknown at 0, this last member has value 41, giving 42 members in all.
		/// </summary>
		[Description("BuyFlow")]
		BuyFlow
	}
}
