using System;
using System.ComponentModel;

namespace Telbetec.Translations
{
	/// <summary>Display Attribute with translated name</summary>
	sealed class DisplayTranslationNameAttribute : DisplayNameAttribute
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="translationName">Name of the translation.</param>
		public DisplayTranslationNameAttribute(string translationName)
			: base(MyLang.Language[translationName])
		{
		}
	}	
}
