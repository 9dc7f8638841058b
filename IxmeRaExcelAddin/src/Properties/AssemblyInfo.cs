// The version the add-in writes its storage with (its readers go up to 164: the saved filter), and
// the oldest it reads: from 25 on a stored dataset holds the range it is located by.
[assembly: IxmeRa.Stdlib.AssemblyPersistVersion(164, 25)]
