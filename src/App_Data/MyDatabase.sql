CREATE TABLE Users (
    UserID INTEGER PRIMARY KEY AUTOINCREMENT,
    Email TEXT,
    Username TEXT,
    RegisteredDate DATETIME NOT NULL,
    IMEI TEXT
);

CREATE TABLE Locations (
    LocationID INTEGER PRIMARY KEY AUTOINCREMENT,
    Latitude REAL NOT NULL,
    Longitude REAL NOT NULL
);

CREATE TABLE PhoneProfiles (
    PhoneProfileID INTEGER PRIMARY KEY AUTOINCREMENT,
    ProfileName TEXT,
    PhoneProfileType TEXT,
    VolumeLevel INTEGER NOT NULL,
    AddedDate DATETIME NOT NULL,
    ProfileUserID INTEGER NOT NULL REFERENCES Users (UserID),
    LocationID INTEGER REFERENCES Locations (LocationID)
);
