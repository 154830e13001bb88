<html><head><title>Coordinate System Manager change log</title></head>
<body><h1>Coordinate System Manager 1.0.6</h1><ul><li>Faster loading of large coordinate system databases.</li></ul></body></html>
