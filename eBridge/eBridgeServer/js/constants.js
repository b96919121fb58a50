var webSocketIPAddress = 'ws://127.0.0.1:4000';
