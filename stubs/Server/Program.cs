// Stand-in for the online backup service's web server (not the project's code): serves the SOAP web
// methods the client calls at /UserService.asmx on 127.0.0.1, keeping its data in plain files under --data.
using SoapCore;
using Server;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(new Store(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data")));
builder.Services.AddHttpContextAccessor();
builder.Services.AddSingleton<IUserService, UserService>();
var app = builder.Build();
// --parent <pid>: the server ends with the process that started it (the test run).
if (builder.Configuration["parent"] is string parent)
	_ = Task.Run(async () =>
	{
		while (true)
		{
			try { System.Diagnostics.Process.GetProcessById(int.Parse(parent)); }
			catch (ArgumentException) { Environment.Exit(0); }
			await Task.Delay(1000);
		}
	});
((IApplicationBuilder)app).UseSoapEndpoint<IUserService>("/UserService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
// The update packages the update service names.
app.MapGet("/packages/{name}", (string name, Store store) =>
	File.Exists(store.PackageFile(name)) ? Results.File(store.PackageFile(name), "application/zip") : Results.NotFound());
app.Run();
