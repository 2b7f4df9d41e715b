-- Tables of the scores database that SportsDirectReader keeps up to date.

CREATE TABLE IF NOT EXISTS league (
    id INT AUTO_INCREMENT PRIMARY KEY,
    code VARCHAR(16) NOT NULL,
    name VARCHAR(100) NOT NULL,
    datafeedChar VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS team (
    id INT AUTO_INCREMENT PRIMARY KEY,
    code VARCHAR(16) NOT NULL,
    name VARCHAR(100) NOT NULL,
    location VARCHAR(100) NOT NULL,
    datafeedChar VARCHAR(100),
    leagueID INT NOT NULL
);

CREATE TABLE IF NOT EXISTS score (
    id INT AUTO_INCREMENT PRIMARY KEY,
    leagueID INT NOT NULL,
    vteamID INT NOT NULL,
    hteamID INT NOT NULL,
    gameStart DATETIME NOT NULL,
    datafeedChar VARCHAR(100),
    gamestate VARCHAR(32) NOT NULL,
    output TINYINT NOT NULL,
    expires DATETIME NOT NULL,
    vscore VARCHAR(8) NOT NULL,
    hscore VARCHAR(8) NOT NULL,
    status VARCHAR(32) NOT NULL,
    sourceID INT NOT NULL,
    onairstart DATETIME NULL,
    manual TINYINT NOT NULL DEFAULT 0,
    lastModified DATETIME NULL
);

-- One row a program: its heartbeat, and the minutes until the next one is due.
CREATE TABLE IF NOT EXISTS agentstatus (
    program VARCHAR(100) PRIMARY KEY,
    active TINYINT NOT NULL,
    status VARCHAR(255) NOT NULL,
    heartbeatInterval INT NOT NULL,
    lastHeartbeat DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS source (
    id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    code VARCHAR(16) NOT NULL,
    type VARCHAR(32) NOT NULL,
    url VARCHAR(255),
    description VARCHAR(255)
);
