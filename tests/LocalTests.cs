using Xunit;

public class LocalTests : LocalPhone
{
	[Fact]
	public void L1_the_app_starts_from_MainActivity_on_the_Stream_screen ()
	{
		using var phone = Phone ();
		phone.WaitFor ("== Stream ==", 30);
		Assert.Contains ("[recordLinearLayout]", phone.Screen);
		Assert.StartsWith ("== MainActivity · MenuMaster", phone.Do ("menu"));
		Assert.Contains ("Live", phone.Screen);
		phone.Do ("tap MenuListView#0");
		phone.WaitFor ("== Stream ==");
	}

	[Fact]
	public void L2_sign_up_resumes_where_the_login_was_asked_for ()
	{
		using var phone = SignedUp ("ayse");
		Assert.Equal ("ayse@local.example", server.Db.Scalar ("select Email from Users where User0 = @p0", "ayse"));
	}
}
