namespace fenviTix.ControlView
{
	// PrivacyDataPage imports this namespace; no type of it is used yet.
}
