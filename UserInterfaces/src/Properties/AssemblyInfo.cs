using Tools;

[assembly: ProductVersion("1.0.0")]
