// Stand-in for the config.js of an EstimatorFLEX web application, which is not part of this repository.
// Copy it into a folder and run the tool there: it rewrites the URLs below.
window.serverUrl = 'https://localhost/api';
window.tokenUrl = 'https://localhost:5001';
window.socketUrl = 'wss://localhost';
window.securitySocketUrl = 'wss://localhost:5001';
window.reportServerUrl = 'https://localhost/reports';
