using System.Collections.Generic;
using Xunit;

// Local on the phone stand-in. It has no server replacement yet: its server calls fail, as its
// RestService allows (an empty answer).
public class LocalTests
{
	[Fact]
	public void The_app_starts_from_MainActivity_and_opens_the_Stream_screen ()
	{
		using var phone = new PhoneProcess ("Local", new Dictionary<string, string> ());
		phone.WaitFor ("== Stream ==", 30);
		Assert.Contains ("[recordLinearLayout]", phone.Screen);
		Assert.StartsWith ("== MainActivity · MenuMaster", phone.Do ("menu"));
		Assert.Contains ("Live", phone.Screen);
		phone.Do ("tap MenuListView#0");
		phone.WaitFor ("== Stream ==");
	}
}
