// Trend indicator source
