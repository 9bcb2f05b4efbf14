using System;

namespace Melvevio.ProductActivation
{
	//---------------------------------------------------------------
	/// <summary>
	/// Class:		GDefines
	/// Summary:	All defines to share between the dialog and this DLL
	/// Version:	1.0
	/// </summary>
	//---------------------------------------------------------------
	public class GDefines
	{
		//---------------------------------------------------------------
		//	Image List Sequence
		//---------------------------------------------------------------
		public const int	DEF_ICON_ZIPENABLE		=	0;
		public const int	DEF_ICON_CUSTOM_ER		=	1;
		public const int	DEF_ICON_CACHE_RT		=	2;
		public const int	DEF_ICON_LINK_DN		=	3;
		public const int	DEF_ICON_SERVER_M		=	4;
		public const int	DEF_ICON_HTTPZIP		=	5;

		/// <summary>
		/// The image list uses a different order from the icon list above: HTTPZIP is 3 here but 5
		/// there, so each index only works with its own list.
		/// </summary>
		public const int	DEF_IMG_ZIPENABLE		=	0;
		public const int	DEF_IMG_CUSTOM_ER		=	1;
		public const int	DEF_IMG_CACHE_RT		=	2;
		public const int	DEF_IMG_HTTPZIP			=	3;
		public const int	DEF_IMG_LINK_DN			=	4;
		public const int	DEF_IMG_SERVER_M		=	5;

		public const string	DEF_PROGFILES			= "ProgFiles";

		//---------------------------------------------------------------
		//	Misc stuff
		//---------------------------------------------------------------
		public const int	DEF_EXP_CANCEL			= 1;
		/// <summary>
		/// The two cancel codes (1 and 2) and the activation code (3) share one int space, so their
		/// values stay distinct.
		/// </summary>
		public const int	DEF_TRL_CANCEL			= 2;

		public const int	DEF_ACTIVATION			= 3;
		public const string	DEF_ACTFILE				= "Activation.txt";

		//---------------------------------------------------------------
		//	Dynamically loaded wizard form index
		//---------------------------------------------------------------
		public const int	DEF_iNoFrm				= 0;
		/// <summary>
		/// Index 0 above stands for no form, so the wizard pages start at 1.
		/// </summary>
		public const int	DEF_iDecisionFrm		= 1;
		public const int	DEF_iLicEntryFrm		= 2;
		public const int	DEF_iFinalFrm			= 3;
		public const int	DEF_iHelpFrm			= 4;
		public const int	DEF_iMailFrm			= 5;

		//---------------------------------------------------------------
		//	Tab page expansion define
		//---------------------------------------------------------------
		public const int	DEF_iSERVERMASK			= 1;
		public const int	DEF_iCUSTOMERROR		= 2;
		public const int	DEF_iCACHERIGHT			= 3;
		public const int	DEF_iURLSPELLCHECK		= 4;
		public const int	DEF_iHTTPZIP			= 5;
		public const int	DEF_iPAGEXCHANGER		= 6;
		public const int	DEF_iW3COMPILER			= 7;
		public const int	DEF_iZIPENABLE			= 8;
		public const int	DEF_iLINKDENY			= 9;

		/// <summary>
		/// These start at 20, apart from the tab page values 1 to 9, so the two ranges cannot
		/// collide.
		/// </summary>
		public const int	DEF_iSERVERDEFAI		= 20;
		public const int	DEF_iSERVERDEFVP		= 21;

		//---------------------------------------------------------------
		/// <summary>
		/// DEFINES FOR ACT PROCESSING
		///
		/// We need these defines to return a fail code when the client fails
		/// to contact either the current or default activation server.
		/// </summary>
		//---------------------------------------------------------------
		public const int	DEF_ACT_SUCCESS			= 0x0000;		//	SUCCESS
		/// <summary>
		/// Every failure code lies between 0xF001 and 0xF007, so only 0 means success and any
		/// nonzero result is a failed request step.
		/// </summary>
		public const int	DEF_ACT_GETHTTP_FAIL	= 0xF001;
		public const int	DEF_ACT_OPENREQ_FAIL	= 0xF002;
		public const int	DEF_ACT_ADDHEADERS_FAIL	= 0xF003;
		public const int	DEF_ACT_SENDREQ_FAIL	= 0xF004;
		public const int	DEF_ACT_GENERALREQ_FAIL	= 0xF005;
		public const int	DEF_ACT_READDATA_FAIL	= 0xF006;
		public const int	DEF_ACT_ENDREQ_FAIL		= 0xF007;
	}
}
