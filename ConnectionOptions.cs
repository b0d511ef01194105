/*
 * Holds the settings for one connection (address, title, path, enabled, read-only and verified
 * flags, and user name, password and domain) behind get/set method pairs. The constructor fills in
 * defaults. ShowConnectionDialog passes this same instance to a modal ConnectionDialog and reports
 * whether the user confirmed it.
 */
using System;
using System.Windows.Forms;

internal sealed class ConnectionOptions
{
	private AppContext2 session;

	private string title;

	private string address;

	private string path;

	private bool enabled;

	private bool readOnly;

	private bool verified;

	private string userName;

	private string password;

	private string domain;

	/// <summary>
	/// Starts enabled, writable and unverified, with empty credentials; title and path stay null
	/// until set, so readers of those two must handle null.
	/// </summary>
	public ConnectionOptions(AppContext2 context, string connectionAddress)
	{
		this.SetSession(context);
		this.SetAddress(connectionAddress);
		this.SetEnabled(true);
		this.SetReadOnly(false);
		this.SetVerified(false);
		this.SetUserName(string.Empty);
		this.SetPassword(string.Empty);
		this.SetDomain(string.Empty);
	}

	public AppContext2 GetSession()
	{
		return this.session;
	}

	/// <summary>
	/// No setter here checks its value, so null or empty input is stored as given.
	/// </summary>
	public void SetSession(AppContext2 value)
	{
		this.session = value;
	}

	public string GetTitle()
	{
		return this.title;
	}

	public void SetTitle(string value)
	{
		this.title = value;
	}

	public string GetAddress()
	{
		return this.address;
	}

	public void SetAddress(string value)
	{
		this.address = value;
	}

	public string GetPath()
	{
		return this.path;
	}

	public void SetPath(string value)
	{
		this.path = value;
	}

	public bool GetEnabled()
	{
		return this.enabled;
	}

	public void SetEnabled(bool value)
	{
		this.enabled = value;
	}

	public bool GetReadOnly()
	{
		return this.readOnly;
	}

	public void SetReadOnly(bool value)
	{
		this.readOnly = value;
	}

	public bool GetVerified()
	{
		return this.verified;
	}

	public void SetVerified(bool value)
	{
		this.verified = value;
	}

	public string GetUserName()
	{
		return this.userName;
	}

	public void SetUserName(string value)
	{
		this.userName = value;
	}

	public string GetPassword()
	{
		return this.password;
	}

	public void SetPassword(string value)
	{
		this.password = value;
	}

	public string GetDomain()
	{
		return this.domain;
	}

	public void SetDomain(string value)
	{
		this.domain = value;
	}

	/// <summary>
	/// Returns true only for DialogResult.OK; cancelling or any other result gives false, and an
	/// exception from SetOptions or ShowDialog propagates after disposal.
	/// </summary>
	public bool ShowConnectionDialog()
	{
		bool result = false;
		ConnectionDialog dialog = new ConnectionDialog();
		// A form shown with ShowDialog is not disposed on close, so the finally block disposes it
		// even if SetOptions or ShowDialog throws.
		try
		{
			dialog.SetOptions(this);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				result = true;
			}
		}
		finally
		{
			if (dialog != null)
			{
				dialog.Dispose();
			}
		}
		return result;
	}
}
